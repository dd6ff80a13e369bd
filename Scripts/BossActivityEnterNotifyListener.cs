/*
 * Handles the notice that the boss scene can be entered. It stores the scene id, shows a tip
 * outside plot mode, sets status 1, marks the player as in the activity and fires the enter
 * callback.
 */
using System;
using cn.gecko.broadcast;
using UnityEngine;
using com.obrevel.xy.modules.activitys.boss.dto;


public class BossActivityEnterNotifyListener : BaseDtoListener {

    protected override Type getDtoClass()
    {
        return typeof(BossActivityEnterNotify);
    }

    public override void process(object dto)
    {
        BossActivityEnterNotify notify = dto as BossActivityEnterNotify;

        BossModel.Instance.sceneId = notify.sceneId;

        if (!WorldManager.GameStartPlotMode)
            TipManager.AddGreenTip(I18nMessagesManager.gettext("Boss战可进入"));

        if (BossModel.Instance.activityInfo != null)
        {
            BossModel.Instance.activityInfo.status = 1;
        }
        BossModel.Instance.isInActivity = true;
        
        if (BossModel.Instance.OnBossActivityEnter != null)
        {
            // The callback is told whether the message was cast to BossActivityEnterNotify
            // successfully.
            BossModel.Instance.OnBossActivityEnter(notify != null);
        }
    }
}
