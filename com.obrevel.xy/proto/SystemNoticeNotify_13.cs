using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_13.
	/// The base-class fields travel in parentSystemNoticeNotify_13, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_13
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_13;
		[ProtoMember(2)]
		public int npcMonsterId;
		[ProtoMember(3)]
		public PlayerInfoNotify playerInfo;
	}
}
