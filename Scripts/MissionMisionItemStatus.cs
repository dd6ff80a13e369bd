/// <summary>
/// A bounty row's status as its button reports it (the PlayerMissionDto status numbers): START is
/// not yet accepted, PREPARE_REWARD is done, after a submit or an instant finish.
/// </summary>
public enum MissionMisionItemStatus
{
    START = 0,
    PREPARE_REWARD = 3,
}
