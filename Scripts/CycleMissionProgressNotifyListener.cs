/*
 * Casts each incoming object to CycleMissionProgressNotify and passes it to
 * UpdateCycleMisisonProgress on the model returned by MissionManager.Instance.GetMinssionModel().
 */
using System;
using com.obrevel.xy.modules.mission.dto;

/// <summary>
/// 通知：循环任务当前进度
/// </summary>
public class CycleMissionProgressNotifyListener : BaseDtoListener {
    public CycleMissionProgressNotifyListener() { }

    protected override Type getDtoClass() {
        return typeof(CycleMissionProgressNotify);
    }

    public override void process(object dto) {
        MissionManager.Instance.GetMinssionModel().UpdateCycleMisisonProgress(dto as CycleMissionProgressNotify);
    }
}
