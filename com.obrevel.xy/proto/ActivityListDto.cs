using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.receive.dto.ActivityListDto.
	/// The base-class fields travel in parentActivityListDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class ActivityListDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentActivityListDto;
		[ProtoMember(2)]
		public List<ActivityDto> activities = new List<ActivityDto>();
	}
}
