using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_25.
	/// The base-class fields travel in parentSystemNoticeNotify_25, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_25
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_25;
		[ProtoMember(2)]
		public PlayerInfoNotify playerInfo;
		[ProtoMember(3)]
		public int petId;
		[ProtoMember(4)]
		public int cultivationId;
	}
}
