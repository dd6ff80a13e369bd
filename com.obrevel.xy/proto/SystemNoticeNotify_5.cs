using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_5.
	/// The base-class fields travel in parentSystemNoticeNotify_5, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_5
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_5;
		[ProtoMember(2)]
		public int sceneId;
		[ProtoMember(3)]
		public PlayerInfoNotify playerInfo;
		[ProtoMember(4)]
		public int equipmentId;
	}
}
