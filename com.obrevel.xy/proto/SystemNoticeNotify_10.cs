using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_10.
	/// The base-class fields travel in parentSystemNoticeNotify_10, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_10
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_10;
		[ProtoMember(2)]
		public int petId;
		[ProtoMember(3)]
		public PlayerInfoNotify playerInfo;
		[ProtoMember(4)]
		public int petDrawId;
	}
}
