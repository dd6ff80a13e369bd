/*
 * Applies a TitleNotify title change for any player. When otType is 1 and the notify is for the
 * local player with a named title, a tip shows that title name. Every notify is then stored
 * through UpdatePlayerTitle and passed to ChangeTitleDelegate for the bubble message.
 */
using System;
using com.obrevel.xy.modules.player.dto;
using UnityEngine;

public class PlayerTitleNotifyListener: BaseDtoListener {


    public PlayerTitleNotifyListener() {
    }

    protected override Type getDtoClass () {
        return typeof (TitleNotify);
    }

    public override void process (object dto) {
        TitleNotify notify = dto as TitleNotify;
        //是自己的称号变化
        if (notify.otType == 1 && notify.playerId == PlayerModel.Instance.GetPlayerId() )
        {
            if ( notify != null && notify.title != null && notify.title.name != null) {
                TipManager.AddGreenTip(I18nMessagesManager.gettext("获得新称号：【") + notify.title.name +I18nMessagesManager.gettext("】") );
            }
        }
        PlayerModel.Instance.UpdatePlayerTitle(notify.playerId, notify.title, notify.otType);
        //改变该玩家称号弹泡泡提示message
        PlayerModel.Instance.ChangeTitleDelegate(notify.playerId,notify.title,notify.otType);
    }
}
