/*
 * Handles an alliance-added notification by passing the guild it carries to
 * GuildModel.Instance.addAlliance, one of the guild listeners registered by
 * ListenerRegister.Setup.
 */
using System;
using com.obrevel.xy.modules.guild.dto;
/// <summary>
/// 通知：玩家成功结盟通知，结盟的帮会出现在该列表中
/// </summary>
public class AddAllianceNotifyListener : BaseDtoListener {
    public AddAllianceNotifyListener() { }

    protected override Type getDtoClass() {
        return typeof(AddAllianceNotify);
    }

    public override void process(object dto) {
        AddAllianceNotify notify = dto as AddAllianceNotify;

        GuildModel.Instance.addAlliance(notify.guild);
    }
}
