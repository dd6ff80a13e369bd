using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetDrawRecordListDto.
	/// The base-class fields travel in parentPetDrawRecordListDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PetDrawRecordListDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPetDrawRecordListDto;
		[ProtoMember(2)]
		public List<PetDrawRecordDto> records = new List<PetDrawRecordDto>();
	}
}
