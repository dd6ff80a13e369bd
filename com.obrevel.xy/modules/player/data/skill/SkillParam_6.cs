/*
 * SkillParam with a formula, an int rate and a skillAiType list.
 */
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data.skill
{
	public class SkillParam_6 : SkillParam
	{

		public string formula;
		public int rate;
		public List<int> skillAiType;
	}
}
