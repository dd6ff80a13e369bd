/*
 * Handles an alliance-removal notification by passing only its guildId to
 * GuildModel.Instance.remvoeApprovalAlliance; it shows no tip and changes no other state.
 */
using System;
using com.obrevel.xy.modules.guild.dto;
/// <summary>
/// 通知：取消结盟
/// </summary>
public class AllyRemoveNotifyListener : BaseDtoListener {
    public AllyRemoveNotifyListener() { }

    protected override Type getDtoClass() {
        return typeof(AllyRemoveNotify);
    }

    public override void process(object dto) {
        AllyRemoveNotify notify = dto as AllyRemoveNotify;

        GuildModel.Instance.remvoeApprovalAlliance(notify.guildId);
    }
}
