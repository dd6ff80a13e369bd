using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.RandomShopItem.
	/// The base-class fields travel in parentRandomShopItem, not in this message.
	/// </summary>
	[ProtoContract]
	public class RandomShopItem
	{
		[ProtoMember(1)]
		public ShopItem parentRandomShopItem;
		[ProtoMember(2)]
		public int rate;
		[ProtoMember(3)]
		public int maxBuyTimes;
		[ProtoMember(4)]
		public bool valueable;
	}
}
