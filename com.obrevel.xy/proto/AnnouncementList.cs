using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.receive.dto.AnnouncementList.
	/// The base-class fields travel in parentAnnouncementList, not in this message.
	/// </summary>
	[ProtoContract]
	public class AnnouncementList
	{
		[ProtoMember(1)]
		public GeneralResponse parentAnnouncementList;
		[ProtoMember(2)]
		public List<AnnouncementDto> announcements = new List<AnnouncementDto>();
	}
}
