using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.cornucopia.dto.PlayerCornucopiaDto.
	/// The base-class fields travel in parentPlayerCornucopiaDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerCornucopiaDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerCornucopiaDto;
		[ProtoMember(2)]
		public long createPLayerTimes;
		[ProtoMember(3)]
		public List<PlayerCornucopiaBodyDto> bodyDto = new List<PlayerCornucopiaBodyDto>();
	}
}
