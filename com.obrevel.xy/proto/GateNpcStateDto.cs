using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.GateNpcStateDto.
	/// The base-class fields travel in parentGateNpcStateDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class GateNpcStateDto
	{
		[ProtoMember(1)]
		public NpcStateDto parentGateNpcStateDto;
		[ProtoMember(2)]
		public List<SeatPlayerInfoDto> queue = new List<SeatPlayerInfoDto>();
	}
}
