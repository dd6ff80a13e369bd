/*
 * Passes each contribution notification unchanged to GuildModel.Instance.upDateContribution; this
 * listener adds no checks of its own.
 */
using System;
using com.obrevel.xy.modules.guild.dto;

public class GuildPlayerContributionNotifyListener : BaseDtoListener {
    public GuildPlayerContributionNotifyListener() { }

    protected override Type getDtoClass() {
        return typeof(GuildPlayerContributionNotify);
    }

    public override void process(object dto) {
        GuildPlayerContributionNotify notify = dto as GuildPlayerContributionNotify;

        GuildModel.Instance.upDateContribution(notify);
    }
}
