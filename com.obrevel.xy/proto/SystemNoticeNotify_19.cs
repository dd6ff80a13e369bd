using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_19.
	/// The base-class fields travel in parentSystemNoticeNotify_19, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_19
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_19;
		[ProtoMember(2)]
		public int npcMonsterId;
		[ProtoMember(3)]
		public int itemId;
		[ProtoMember(4)]
		public PlayerInfoNotify playerInfo;
		[ProtoMember(5)]
		public int itemCount;
	}
}
