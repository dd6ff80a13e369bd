using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetDrawResultListDto.
	/// The base-class fields travel in parentPetDrawResultListDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PetDrawResultListDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPetDrawResultListDto;
		[ProtoMember(2)]
		public List<PetDrawResultDto> results = new List<PetDrawResultDto>();
	}
}
