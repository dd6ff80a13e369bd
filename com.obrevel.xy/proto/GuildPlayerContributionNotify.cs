/*
 * Wire form of one player's guild contribution: day, week and total counts as ints, then the
 * player id at tag 4.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildPlayerContributionNotify.
	/// </summary>
	[ProtoContract]
	public class GuildPlayerContributionNotify
	{
		[ProtoMember(1)]
		public int dayContribution;
		[ProtoMember(2)]
		public int weekContribution;
		[ProtoMember(3)]
		public int contributionTotal;
		[ProtoMember(4)]
		public string playerId;
	}
}
