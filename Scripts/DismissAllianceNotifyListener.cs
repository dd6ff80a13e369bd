/*
 * Handles an alliance-dismissal notification by passing the guild id to
 * GuildModel.Instance.dismissAlliance, the counterpart of the addAlliance call made by
 * AddAllianceNotifyListener.
 */
using System;
using com.obrevel.xy.modules.guild.dto;
/// <summary>
/// 通知：玩家解除结盟通知，该结盟的帮会不再出现在列表中
/// </summary>
public class DismissAllianceNotifyListener : BaseDtoListener {
    public DismissAllianceNotifyListener() { }

    protected override Type getDtoClass() {
        return typeof(DismissAllianceNotify);
    }

    public override void process(object dto) {
        DismissAllianceNotify notify = dto as DismissAllianceNotify;

        GuildModel.Instance.dismissAlliance(notify.guildId);
    }
}
