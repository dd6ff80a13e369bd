/*
 * Holds one shop entry as ten scalar protobuf-net fields under tags 1 to 10; any field the sender
 * omits decodes as 0 or false.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.ShopItem.
	/// </summary>
	[ProtoContract]
	public class ShopItem
	{
		[ProtoMember(1)]
		public int id;
		/// <summary>
		/// Tags must stay fixed, since peers match fields by number, not by name.
		/// </summary>
		[ProtoMember(2)]
		public int shopId;
		[ProtoMember(3)]
		public int itemId;
		[ProtoMember(4)]
		public int silver;
		[ProtoMember(5)]
		public int gold;
		[ProtoMember(6)]
		public bool sell;
		[ProtoMember(7)]
		public int copper;
		[ProtoMember(8)]
		public int guildContribution;
		[ProtoMember(9)]
		public int letter;
		[ProtoMember(10)]
		public int stairId;
	}
}
