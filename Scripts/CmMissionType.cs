/// <summary>
/// Cycle mission kinds by Mission.type; the bounty (reward) missions are type 4.
/// </summary>
public enum CmMissionType
{
    CM_REWARD = 4,
}
