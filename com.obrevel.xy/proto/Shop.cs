/*
 * Protobuf-net wire shape of a shop's configuration: id, name and description, currency, limit and
 * refresh values, and a repeated list of related shop ids.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.Shop.
	/// </summary>
	[ProtoContract]
	public class Shop
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public string description;
		[ProtoMember(4)]
		public int expandCurrencyId;
		[ProtoMember(5)]
		public int itemCountLimit;
		[ProtoMember(6)]
		public int refreshPeriod;
		[ProtoMember(7)]
		public int refreshGold;
		[ProtoMember(8)]
		public List<int> relationShopId = new List<int>();
	}
}
