/*
 * Passes each position-up notification whole to GuildModel.Instance.upDatePlayerPosition, with no
 * filtering or tip of its own.
 */
using System;
using com.obrevel.xy.modules.guild.dto;

public class GuildPlayerPositionUpNotifyListener : BaseDtoListener {
    public GuildPlayerPositionUpNotifyListener() { }

    protected override Type getDtoClass() {
        return typeof(GuildPlayerPositionUpNotify);
    }

    public override void process(object dto) {
        GuildPlayerPositionUpNotify notify = dto as GuildPlayerPositionUpNotify;

        GuildModel.Instance.upDatePlayerPosition(notify);
    }
}
