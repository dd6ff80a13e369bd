/*
 * Carries one player's day, week and total guild contribution, keyed by playerId, for
 * GuildPlayerContributionNotifyConverter.
 */
using ProtoBuf;
using com.obrevel.xy.proto;
namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildPlayerContributionNotify
	{
		public int dayContribution { get; set; }		public int weekContribution { get; set; }		public int contributionTotal { get; set; }		public string playerId { get; set; }	}
}
