/*
 * Notification with a guildId and an addFruitCount integer.
 */
using System;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildHolyTreeMatureNotify
	{
		public String guildId;
		public int addFruitCount;
	}
}
