using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_15.
	/// The base-class fields travel in parentSystemNoticeNotify_15, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_15
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_15;
	}
}
