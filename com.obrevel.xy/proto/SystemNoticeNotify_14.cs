using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_14.
	/// The base-class fields travel in parentSystemNoticeNotify_14, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_14
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_14;
		[ProtoMember(2)]
		public int petId;
		[ProtoMember(3)]
		public int propId;
		[ProtoMember(4)]
		public PlayerInfoNotify playerInfo;
	}
}
