using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_26.
	/// The base-class fields travel in parentSystemNoticeNotify_26, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_26
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_26;
		[ProtoMember(2)]
		public PlayerInfoNotify playerInfo;
		[ProtoMember(3)]
		public int petId;
	}
}
