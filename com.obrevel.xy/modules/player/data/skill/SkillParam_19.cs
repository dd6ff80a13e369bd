/*
 * SkillParam with a formula plus buffId, round, effect and skillAiType lists. Here round is
 * per-entry.
 */
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data.skill
{
	public class SkillParam_19 : SkillParam
	{

		public string formula;
		public List<int> buffId;
		public List<int> round;
		public List<int> effect;
		public List<int> skillAiType;
	}
}
