using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_16.
	/// The base-class fields travel in parentSystemNoticeNotify_16, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_16
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_16;
		[ProtoMember(2)]
		public int shopId;
		[ProtoMember(3)]
		public int itemId;
		[ProtoMember(4)]
		public PlayerInfoNotify playerInfo;
	}
}
