using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.XYVirtualItem.
	/// The base-class fields travel in parentXYVirtualItem, not in this message.
	/// </summary>
	[ProtoContract]
	public class XYVirtualItem
	{
		[ProtoMember(1)]
		public VirtualItem parentXYVirtualItem;
	}
}
