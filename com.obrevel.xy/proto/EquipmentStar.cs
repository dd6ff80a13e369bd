/*
 * Thirteen int fields under protobuf tags 1 to 13; tags 1 to 3 match EquipmentQuality's id,
 * propsId and propsAmount.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.EquipmentStar.
	/// </summary>
	[ProtoContract]
	public class EquipmentStar
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int propsId;
		[ProtoMember(3)]
		public int propsAmount;
		[ProtoMember(4)]
		public int successRate;
		[ProtoMember(5)]
		public int factor;
		[ProtoMember(6)]
		public int failToId;
		[ProtoMember(7)]
		public int itemConfigId;
		[ProtoMember(8)]
		public int high;
		[ProtoMember(9)]
		public int low;
		[ProtoMember(10)]
		public int fixValue;
		/// <summary>
		/// Silver sits at tag 11 here, so EquipmentQuality bytes decoded as this type would put
		/// their silver into successRate at tag 4.
		/// </summary>
		[ProtoMember(11)]
		public int silver;
		[ProtoMember(12)]
		public int plusHoleCount;
		[ProtoMember(13)]
		public int mixStarConsume;
	}
}
