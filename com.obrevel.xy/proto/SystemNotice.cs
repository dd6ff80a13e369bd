/*
 * Protobuf message for a system notice with id, desc, channelType, showContent, remark and an int
 * param list; the list starts empty so a new message carries no null list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.data.SystemNotice.
	/// </summary>
	[ProtoContract]
	public class SystemNotice
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string desc;
		[ProtoMember(3)]
		public int channelType;
		[ProtoMember(4)]
		public string showContent;
		[ProtoMember(5)]
		public string remark;
		[ProtoMember(6)]
		public List<int> param = new List<int>();
	}
}
