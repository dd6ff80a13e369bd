using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_9.
	/// The base-class fields travel in parentSystemNoticeNotify_9, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_9
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_9;
		[ProtoMember(2)]
		public int npcMasterId;
		[ProtoMember(3)]
		public PlayerInfoNotify playerInfo;
	}
}
