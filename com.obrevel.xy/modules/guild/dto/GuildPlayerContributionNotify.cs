/*
 * Notification with a player's daily, weekly and total contribution; the total is an int here but
 * a long in GuildPlayerDto.
 */
using System;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildPlayerContributionNotify
	{
		public int dayContribution;
		
		public int weekContribution;
		
		public int contributionTotal;
		
		public String playerId;
	}
}
