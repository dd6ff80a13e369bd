/*
 * SkillParam with a formula, a rate, and skillAiType and skillType id lists.
 */
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data.skill
{
	public class SkillParam_23 : SkillParam
	{

		public string formula;
		public int rate;
		public List<int> skillAiType;
		public List<int> skillType;
	}
}
