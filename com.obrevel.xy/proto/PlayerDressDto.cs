using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.PlayerDressDto.
	/// The base-class fields travel in parentPlayerDressDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerDressDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerDressDto;
		[ProtoMember(2)]
		public List<DressDto> dress = new List<DressDto>();
	}
}
