using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of cn.gecko.player.data.VirtualItem.
	/// The base-class fields travel in parentVirtualItem, not in this message.
	/// </summary>
	[ProtoContract]
	public class VirtualItem
	{
		[ProtoMember(1)]
		public GeneralItem parentVirtualItem;
	}
}
