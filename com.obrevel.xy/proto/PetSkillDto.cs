using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetSkillDto.
	/// The base-class fields travel in parentPetSkillDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PetSkillDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPetSkillDto;
		[ProtoMember(2)]
		public List<int> trickId = new List<int>();
		[ProtoMember(3)]
		public List<SkillSeriesDto> skillSeriesDtos = new List<SkillSeriesDto>();
	}
}
