/*
 * Applies a guild info update only when its guildId equals the id of the guild that GuildModel
 * holds as the player's own; updates for any other guild are dropped.
 */
using System;
using com.obrevel.xy.modules.guild.dto;
public class GuildBaseDtoListener : BaseDtoListener {
    public GuildBaseDtoListener() { }

    protected override Type getDtoClass() {
        return typeof(GuildBaseDto);
    }

    public override void process(object dto) {
        GuildBaseDto notify = dto as GuildBaseDto;

        if (notify.guildId == ((GuildBaseDto)GuildModel.Instance.getMyGuildInfo()).guildId) {
            GuildModel.Instance.upDateMyGuildInfo(notify);
        }
    }
}
