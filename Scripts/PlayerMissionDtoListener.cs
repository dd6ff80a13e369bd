using com.obrevel.xy.modules.mission.dto;
using System;

/// <summary>
/// 通知:玩家任务
/// </summary>
public class PlayerMissionDtoListener : BaseDtoListener
{
    public PlayerMissionDtoListener() { }

    protected override Type getDtoClass()
    {

        return typeof(PlayerMissionDto);
    }
    public override void process(object dto)
    {

        PlayerMissionDto notify = dto as PlayerMissionDto;
        // The log line reads notify.mission.name only when the message carries a mission object.
        GameDebuger.Log("*********************************" + (notify.mission != null ? notify.mission.name : "") + " id=" + notify.missionId + " status=" + notify.status, true);

        // The forge check runs before UpdateMission, so it still sees the mission state from
        // before this update.
        MissionManager.Instance.GetMinssionModel().JudgeForgeMissionDto(notify);
        MissionManager.Instance.GetMinssionModel().UpdateMission(notify);
    }
}
