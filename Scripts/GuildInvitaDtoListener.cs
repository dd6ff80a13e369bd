/*
 * Turns a guild invitation into a confirmation window whose body names the inviter and the guild.
 * Agreeing sends GuildService.inviteCallBack with true and, only in that request's callback,
 * updates PlayerModel, GuildModel and battle info and shows a welcome tip; refusing sends the same
 * request with false and no callback.
 */
using System;
using com.obrevel.xy.modules.guild.dto;
using com.obrevel.xy.services;

/// <summary>
/// 通知:入会邀请
/// </summary>
public class GuildInvitaDtoListener : BaseDtoListener {
    public GuildInvitaDtoListener() { }

    protected override Type getDtoClass() {
        return typeof(GuildInvitaDto);
    }

    public override void process(object dto) {
        GuildInvitaDto notify = dto as GuildInvitaDto;

        WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("邀请入帮"),
            AppUtils.toText(I18nMessagesManager.gettext("{}邀请您进入帮会【{}】,您确认要进入吗?"), notify.invitaNickName, notify.guildName),
            I18nMessagesManager.gettext("同意"),
            () => {
                ServiceRequestAction.requestServer(GuildService.inviteCallBack(notify.invitaPlayerId, true), "", e => {
                    // The guild id and name are set before upDateGuildInfo(null), the same order
                    // GuildAddPlayerNotifyListener uses when the local player is the one added.
                    PlayerModel.Instance.setGuildIdAndName(notify.invitaGuildId, notify.guildName);
                    GuildModel.Instance.upDateGuildInfo(null);
                    TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("您成功加入了【{}】，以后多了一个家啦"), notify.guildName));
                     GuildBattleModel.Instance.upDateGuildBattleInfo();
                });
            },
            I18nMessagesManager.gettext("拒绝"),
            () => {
                ServiceRequestAction.requestServer(GuildService.inviteCallBack(notify.invitaPlayerId, false),"");
            }, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL, false, null);
    }
}
