using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_4.
	/// The base-class fields travel in parentSystemNoticeNotify_4, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_4
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_4;
		[ProtoMember(2)]
		public int petId;
		[ProtoMember(3)]
		public int sceneId;
		[ProtoMember(4)]
		public PlayerInfoNotify playerInfo;
	}
}
