using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.ResourceNpcStateDto.
	/// The base-class fields travel in parentResourceNpcStateDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class ResourceNpcStateDto
	{
		[ProtoMember(1)]
		public int remainResources;
		[ProtoMember(2)]
		public List<ResourceSeatDto> seats = new List<ResourceSeatDto>();
		[ProtoMember(3)]
		public NpcStateDto parentResourceNpcStateDto;
	}
}
