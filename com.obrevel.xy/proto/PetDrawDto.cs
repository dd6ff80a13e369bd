using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetDrawDto.
	/// The base-class fields travel in parentPetDrawDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PetDrawDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPetDrawDto;
		[ProtoMember(2)]
		public int remainTime;
		[ProtoMember(3)]
		public List<PetPrizeDto> grandPrizes = new List<PetPrizeDto>();
		[ProtoMember(4)]
		public List<PetPrizeDto> firstPrizes = new List<PetPrizeDto>();
		[ProtoMember(5)]
		public List<PetPrizeDto> secondPrizes = new List<PetPrizeDto>();
	}
}
