/*
 * Skill series row with a name and lists of skill ids and skill points.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.player.data
{
	public class SkillSeries
	{
		public int id;
		public List<int> skillId;
		public List<int> skillPoint;
		public String name;
	}
}
