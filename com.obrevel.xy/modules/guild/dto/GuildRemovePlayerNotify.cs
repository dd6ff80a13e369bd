/*
 * Notification pairing a guildId with the removePlayerId it names.
 */
using System;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildRemovePlayerNotify
	{
		public String guildId;
		public String removePlayerId;
	}
}
