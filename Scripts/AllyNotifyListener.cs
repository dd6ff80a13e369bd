/*
 * Handles an alliance request by showing a green tip and turning on the guild ally guide, then
 * passing the requesting guild to GuildModel.addApprovalAlliance.
 */
using System;
using com.obrevel.xy.modules.guild.dto;

public class AllyNotifyListener : BaseDtoListener {
    public AllyNotifyListener() { }

    protected override Type getDtoClass() {
        return typeof(AllyNotify);
    }

    public override void process(object dto) {
        AllyNotify notify = dto as AllyNotify;

        TipManager.AddGreenTip(I18nMessagesManager.gettext("您有结盟申请"));
         GuideManager.Instance.ActiveGuideGuildAlly(true);

        GuildModel.Instance.addApprovalAlliance(notify.guild);
    }
}
