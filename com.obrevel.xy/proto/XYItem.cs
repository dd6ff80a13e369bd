using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.XYItem.
	/// The base-class fields travel in parentXYItem, not in this message.
	/// </summary>
	[ProtoContract]
	public class XYItem
	{
		[ProtoMember(1)]
		public RealItem parentXYItem;
		[ProtoMember(2)]
		public int tabType;
		[ProtoMember(3)]
		public int useScope;
		[ProtoMember(4)]
		public bool batchUseable;
		[ProtoMember(5)]
		public int quality;
		[ProtoMember(6)]
		public int levelLowerLimit;
		[ProtoMember(7)]
		public int levelUpperLimit;
	}
}
