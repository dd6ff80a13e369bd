using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.StudySkillBackDto.
	/// The base-class fields travel in parentStudySkillBackDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class StudySkillBackDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentStudySkillBackDto;
		[ProtoMember(2)]
		public string petId;
		[ProtoMember(3)]
		public List<int> delSkill = new List<int>();
		[ProtoMember(4)]
		public List<SkillSeriesDto> studySkills = new List<SkillSeriesDto>();
	}
}
