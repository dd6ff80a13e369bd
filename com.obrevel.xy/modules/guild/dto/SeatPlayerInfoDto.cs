/*
 * A GeneralResponse with a player's id, a guild id and a list of alliance guild ids as strings.
 */
using System;
using System.Collections.Generic;

using com.obrevel.xy.modules;
using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.guild.dto
{

	public class SeatPlayerInfoDto:GeneralResponse
	{
		public String playerId;
		public String guildId;
		public List<String> allianceGuildIds;
	}
}
