using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_6.
	/// The base-class fields travel in parentSystemNoticeNotify_6, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_6
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_6;
		[ProtoMember(2)]
		public long passiveId;
		[ProtoMember(3)]
		public string passiveNickName;
		[ProtoMember(4)]
		public int level;
		[ProtoMember(5)]
		public PlayerInfoNotify playerInfo;
	}
}
