using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_27.
	/// The base-class fields travel in parentSystemNoticeNotify_27, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_27
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_27;
		[ProtoMember(2)]
		public PlayerInfoNotify playerInfo;
		[ProtoMember(3)]
		public int mallId;
	}
}
