/*
 * Holds one guild battle resource row of a name and nine integer fields, serialized under protobuf
 * members one to ten.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.data.GuildBattleResourceConfig.
	/// </summary>
	[ProtoContract]
	public class GuildBattleResourceConfig
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public int max;
		[ProtoMember(4)]
		public int interval;
		[ProtoMember(5)]
		public int slot;
		[ProtoMember(6)]
		public int profit;
		[ProtoMember(7)]
		public int contribution;
		[ProtoMember(8)]
		public int exp;
		/// <summary>
		/// Members 9 and 10 hold defense-prefixed counterparts of contribution and exp.
		/// </summary>
		[ProtoMember(9)]
		public int defenseContribution;
		[ProtoMember(10)]
		public int defenseExp;
	}
}
