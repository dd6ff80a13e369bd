using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_20.
	/// The base-class fields travel in parentSystemNoticeNotify_20, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_20
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_20;
		[ProtoMember(2)]
		public PlayerInfoNotify playerInfo;
		[ProtoMember(3)]
		public int bossGrade;
		[ProtoMember(4)]
		public int npcMonsterId;
		[ProtoMember(5)]
		public int itemId;
		[ProtoMember(6)]
		public int itemCount;
	}
}
