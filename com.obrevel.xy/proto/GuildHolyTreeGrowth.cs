/*
 * Holds one holy tree growth row of eight integers, including two player and two pet exp factors,
 * serialized under members one to eight.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.data.GuildHolyTreeGrowth.
	/// </summary>
	[ProtoContract]
	public class GuildHolyTreeGrowth
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int consume;
		[ProtoMember(3)]
		public int treeMaturity;
		[ProtoMember(4)]
		public int playerExpFactor1;
		[ProtoMember(5)]
		public int playerExpFactor2;
		[ProtoMember(6)]
		public int petExpFactor1;
		[ProtoMember(7)]
		public int petExpFactor2;
		[ProtoMember(8)]
		public int contribution;
	}
}
