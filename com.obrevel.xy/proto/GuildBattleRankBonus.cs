/*
 * Pairs a rank bonus id with a list of item config ids, which is empty by default.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.data.GuildBattleRankBonus.
	/// </summary>
	[ProtoContract]
	public class GuildBattleRankBonus
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public List<int> itemConfigIds = new List<int>();
	}
}
