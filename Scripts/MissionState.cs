/// <summary>
/// Values of PlayerMissionDto.status, compared with the int field as they are.
/// </summary>
public static class MissionState
{
    public const int START = com.obrevel.xy.modules.mission.dto.PlayerMissionDto.PlayerMissionStatus_Acceptable;
    public const int OVER = com.obrevel.xy.modules.mission.dto.PlayerMissionDto.PlayerMissionStatus_Over;
}
