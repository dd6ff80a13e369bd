/*
 * Carries one mall entry as a protobuf message: thirteen scalar fields, each bound by ProtoMember
 * to a fixed tag from 1 to 13.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.MallItem.
	/// </summary>
	[ProtoContract]
	public class MallItem
	{
		/// <summary>
		/// Each value is identified on the wire by its tag number, not by its name or position, so
		/// changing a tag breaks compatibility.
		/// </summary>
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int itemId;
		[ProtoMember(3)]
		public int type;
		[ProtoMember(4)]
		public bool sell;
		[ProtoMember(5)]
		public int countLimit;
		[ProtoMember(6)]
		public int gold;
		[ProtoMember(7)]
		public int originalGold;
		[ProtoMember(8)]
		public int dayOfWeek;
		[ProtoMember(9)]
		public int eachCount;
		[ProtoMember(10)]
		public int openServerSaleDays;
		[ProtoMember(11)]
		public int vipId;
		[ProtoMember(12)]
		public int showVipId;
		[ProtoMember(13)]
		public int sortNumber;
	}
}
