/*
 * Notification with guildId, treeGrade and currMaturity, fields also found on GuildHolyTreeDto.
 */
using System;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildHolytreeNofity
	{
		public String guildId;
		public int treeGrade;
		public int currMaturity;
	}
}
