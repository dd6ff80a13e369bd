/*
 * Handles the notice that the boss activity has ended. It shows a tip unless plot mode is on, sets
 * status 3 with the server's remaining time, clears the in-activity flag and fires the end
 * callback.
 */
using System;
using cn.gecko.broadcast;
using UnityEngine;
using com.obrevel.xy.modules.activitys.boss.dto;

public class BossActivityEndNotifyListener : BaseDtoListener
{

    protected override Type getDtoClass()
    {
        return typeof(BossActivityEndNotify);
    }

    public override void process(object dto)
    {
        BossActivityEndNotify notify = dto as BossActivityEndNotify;

        if (!WorldManager.GameStartPlotMode)
            TipManager.AddGreenTip(I18nMessagesManager.gettext("Boss战已结束"));

        if (BossModel.Instance.activityInfo != null)
        {
            BossModel.Instance.activityInfo.status = 3;
            BossModel.Instance.activityInfo.remainTime = notify.remainTime;
        }
        // This flag is cleared even when activityInfo is null, unlike the status update above it.
        BossModel.Instance.isInActivity = false;

        if (BossModel.Instance.OnBossActivityEnd != null)
        {
            BossModel.Instance.OnBossActivityEnd();
        }
    }
}
