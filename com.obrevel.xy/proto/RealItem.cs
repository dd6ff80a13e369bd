using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of cn.gecko.player.data.RealItem.
	/// The base-class fields travel in parentRealItem, not in this message.
	/// </summary>
	[ProtoContract]
	public class RealItem
	{
		[ProtoMember(1)]
		public GeneralItem parentRealItem;
		[ProtoMember(2)]
		public int itemType;
		[ProtoMember(3)]
		public int maxOverlay;
		[ProtoMember(4)]
		public int bindType;
		[ProtoMember(5)]
		public int buyPrice;
		[ProtoMember(6)]
		public int salePrice;
		[ProtoMember(7)]
		public int applyTime;
	}
}
