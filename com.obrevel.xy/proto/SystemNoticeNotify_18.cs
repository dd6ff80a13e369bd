using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_18.
	/// The base-class fields travel in parentSystemNoticeNotify_18, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_18
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_18;
		[ProtoMember(2)]
		public string sceneName;
		[ProtoMember(3)]
		public int sceneId;
	}
}
