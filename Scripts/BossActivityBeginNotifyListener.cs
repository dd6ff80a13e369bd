/*
 * Handles the notice that the boss activity has begun. It shows a green tip unless game-start plot
 * mode is on, updates the cached activity info, then fires the model's begin callback if one is
 * set.
 */
using System;
using com.obrevel.xy.modules.activitys.boss.dto;
using cn.gecko.broadcast;
using UnityEngine;

public class BossActivityBeginNotifyListener : BaseDtoListener
{

    protected override Type getDtoClass()
    {
        return typeof(BossActivityBeginNotify);
    }

    public override void process(object dto)
    {
        BossActivityBeginNotify notify = dto as BossActivityBeginNotify;

        if (!WorldManager.GameStartPlotMode)
            TipManager.AddGreenTip(I18nMessagesManager.gettext("Boss战已开始"));

        if (BossModel.Instance.activityInfo != null)
        {
            // Status 2 means begun; the enter listener sets 1 and the end listener sets 3.
            BossModel.Instance.activityInfo.status = 2;
            BossModel.Instance.activityInfo.remainTime = notify.remainTime;
        }

        if (BossModel.Instance.OnBossActivityBegin != null)
        {
            BossModel.Instance.OnBossActivityBegin();
        }
    }
}
