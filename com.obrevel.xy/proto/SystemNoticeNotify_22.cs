using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_22.
	/// The base-class fields travel in parentSystemNoticeNotify_22, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_22
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_22;
		[ProtoMember(2)]
		public PlayerInfoNotify playerInfo;
		[ProtoMember(3)]
		public int itemId;
		[ProtoMember(4)]
		public int itemCount;
	}
}
