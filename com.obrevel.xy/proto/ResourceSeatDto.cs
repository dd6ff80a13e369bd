using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.ResourceSeatDto.
	/// The base-class fields travel in parentResourceSeatDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class ResourceSeatDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentResourceSeatDto;
		[ProtoMember(2)]
		public List<SeatPlayerInfoDto> playerInfos = new List<SeatPlayerInfoDto>();
		[ProtoMember(3)]
		public int npcId;
		[ProtoMember(4)]
		public int pos;
	}
}
