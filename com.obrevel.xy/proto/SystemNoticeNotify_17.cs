using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_17.
	/// The base-class fields travel in parentSystemNoticeNotify_17, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_17
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_17;
		[ProtoMember(2)]
		public int itemId;
		[ProtoMember(3)]
		public int propId;
		[ProtoMember(4)]
		public PlayerInfoNotify playerInfo;
	}
}
