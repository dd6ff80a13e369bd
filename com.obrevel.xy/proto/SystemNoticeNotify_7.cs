using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_7.
	/// The base-class fields travel in parentSystemNoticeNotify_7, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_7
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_7;
		[ProtoMember(2)]
		public int level;
		[ProtoMember(3)]
		public PlayerInfoNotify playerInfo;
	}
}
