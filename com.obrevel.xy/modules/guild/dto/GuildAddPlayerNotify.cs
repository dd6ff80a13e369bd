/*
 * Notification pairing a guildId with the added member's full GuildPlayerDto.
 */
using System;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildAddPlayerNotify
	{
		public GuildPlayerDto newPlayerDto;
		public String guildId;
	}
}
