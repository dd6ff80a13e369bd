using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PlayerPetGrowthsDto.
	/// The base-class fields travel in parentPlayerPetGrowthsDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerPetGrowthsDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerPetGrowthsDto;
		[ProtoMember(2)]
		public List<PlayerPetGrowthDto> growths = new List<PlayerPetGrowthDto>();
	}
}
