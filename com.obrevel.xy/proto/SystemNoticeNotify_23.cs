using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_23.
	/// The base-class fields travel in parentSystemNoticeNotify_23, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_23
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_23;
		[ProtoMember(2)]
		public PlayerInfoNotify playerInfo;
		[ProtoMember(3)]
		public int itemId;
		[ProtoMember(4)]
		public int itemCount;
	}
}
