/*
 * On a friendly duel invite, starts the learn guide with the notice and shows a green tip asking
 * the player to respond.
 */
using System;
using com.obrevel.xy.modules.challenge.dto;
using cn.gecko.broadcast;

public class PvpInviteNotifyListener : BaseDtoListener
{
    protected override System.Type getDtoClass()
    {
        return typeof(PvpInviteNotify);
    }

    public override void process(object dto)
    {
        PvpInviteNotify notify = dto as PvpInviteNotify;
        GuideManager.Instance.ActiveLearn(true, notify);
        TipManager.AddGreenTip(I18nMessagesManager.gettext("你收到了一条切磋邀请，快去应战吧！"));
    }
}
