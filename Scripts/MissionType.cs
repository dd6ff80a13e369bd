/// <summary>
/// Mission.type: 0 newbie, 1 main line, 2 branch; 3 and 4 are cycle missions (the Longben run
/// and the bounty orders), which are CycleMission objects.
/// </summary>
public enum MissionType
{
    NewbieMission = 0,
    MainMission = 1,
    BranchMission = 2,
    CYCLE_T_Longben = 3,
    CYCLE_T_Order = 4,
}
