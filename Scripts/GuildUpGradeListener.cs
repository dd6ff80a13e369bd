/*
 * On a guild upgrade, first passes 3 and the carried channelMsg to
 * ChatController.Instance.AddMessage, then lets GuildModel.handleGuildUpGrade apply the upgrade.
 */
using System;
using com.obrevel.xy.modules.guild.data;

public class GuildUpGradeListener : BaseDtoListener {
    public GuildUpGradeListener() { }

    protected override Type getDtoClass() {
        return typeof(GuildUpGrade);
    }

    public override void process(object dto) {
        GuildUpGrade upGrade = dto as GuildUpGrade;
        ChatController.Instance.AddMessage(3, upGrade.channelMsg);

        GuildModel.Instance.handleGuildUpGrade(upGrade);
    }
}
