using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_11.
	/// The base-class fields travel in parentSystemNoticeNotify_11, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_11
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_11;
		[ProtoMember(2)]
		public int petId;
		[ProtoMember(3)]
		public PlayerInfoNotify playerInfo;
	}
}
