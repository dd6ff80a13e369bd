using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_29.
	/// The base-class fields travel in parentSystemNoticeNotify_29, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_29
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_29;
		[ProtoMember(2)]
		public PlayerInfoNotify playerInfo;
		[ProtoMember(3)]
		public List<int> itemIds = new List<int>();
		[ProtoMember(4)]
		public int days;
	}
}
