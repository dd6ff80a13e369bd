/*
 * Notification with a guildId and a list of GuildPlayerPositionDto entries.
 */
using System;
using System.Collections.Generic;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildPlayerPositionUpNotify
	{
		public String guildId;
		
		public List<GuildPlayerPositionDto> list;
	}
}
