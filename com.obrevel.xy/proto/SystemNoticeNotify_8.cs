using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_8.
	/// The base-class fields travel in parentSystemNoticeNotify_8, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_8
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_8;
		[ProtoMember(2)]
		public int level;
		[ProtoMember(3)]
		public PlayerInfoNotify playerInfo;
	}
}
