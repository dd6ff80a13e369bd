using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetCageDto.
	/// The base-class fields travel in parentPetCageDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PetCageDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPetCageDto;
		[ProtoMember(2)]
		public int initCapability;
		[ProtoMember(3)]
		public int capability;
		[ProtoMember(4)]
		public int maxCapability;
		[ProtoMember(5)]
		public List<PetDto> pets = new List<PetDto>();
		[ProtoMember(6)]
		public string followPetId;
	}
}
