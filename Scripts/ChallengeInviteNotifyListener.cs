/*
 * On a challenge invite, turns on the challenge guide with the notice and shows a green tip asking
 * the player to respond.
 */
using System;
using com.obrevel.xy.modules.challenge.dto;
using cn.gecko.broadcast;

public class ChallengeInviteNotifyListener : BaseDtoListener
{
    protected override Type getDtoClass()
    {
        return typeof(ChallengeInviteNotify);
    }

    public override void process(object dto)
    {
        ChallengeInviteNotify notify = dto as ChallengeInviteNotify;
        GuideManager.Instance.ActiveGuideChallenge(true, notify);
        TipManager.AddGreenTip(I18nMessagesManager.gettext("你收到了一条手动挑战邀请，快去应战吧！"));
    }
}
