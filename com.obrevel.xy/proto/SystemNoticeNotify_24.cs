using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_24.
	/// The base-class fields travel in parentSystemNoticeNotify_24, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_24
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_24;
		[ProtoMember(2)]
		public PlayerInfoNotify playerInfo;
	}
}
