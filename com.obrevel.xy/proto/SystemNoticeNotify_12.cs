using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_12.
	/// The base-class fields travel in parentSystemNoticeNotify_12, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_12
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_12;
		[ProtoMember(2)]
		public int npcMonsterId;
	}
}
