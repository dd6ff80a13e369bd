/*
 * A GeneralResponse that also carries the pet id, a list of removed skill ids and a list of
 * SkillSeriesDto entries.
 */
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.pet.dto
{
	public class StudySkillBackDto : GeneralResponse
	{
		public String petId;
		
		/// <summary>
		/// 遗忘的技能
		/// </summary>
		public List<int> delSkill;

		/// <summary>
		/// 学习的技能
		/// </summary>
		public List<SkillSeriesDto> studySkills;
	
	}
}
