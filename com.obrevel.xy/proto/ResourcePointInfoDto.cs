using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.ResourcePointInfoDto.
	/// The base-class fields travel in parentResourcePointInfoDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class ResourcePointInfoDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentResourcePointInfoDto;
		[ProtoMember(2)]
		public int npcId;
		[ProtoMember(3)]
		public List<ResourceSeatDto> seats = new List<ResourceSeatDto>();
		[ProtoMember(4)]
		public int remainResource;
	}
}
