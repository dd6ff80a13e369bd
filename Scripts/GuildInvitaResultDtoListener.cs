/*
 * Shows the inviting side a green tip naming the invited player, using one template when
 * notify.receive is true and a different one when the invitation was refused.
 */
using System;
using com.obrevel.xy.modules.guild.dto;

/// <summary>
/// 通知:入会邀请结果
/// </summary>
public class GuildInvitaResultDtoListener : BaseDtoListener {
    public GuildInvitaResultDtoListener() { }

    protected override Type getDtoClass() {
        return typeof(GuildInvitaResultDto);
    }

    public override void process(object dto) {
        GuildInvitaResultDto notify = dto as GuildInvitaResultDto;

        if (notify.receive) {
            TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("{}进入帮会"), notify.beInvitaNickName));
        } else {
            TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("抱歉,{}拒绝加入本帮"), notify.beInvitaNickName));
        }
    }
}
