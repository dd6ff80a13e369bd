/*
 * SkillParam with a formula string and a skillAiType id list.
 */
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data.skill
{
	public class SkillParam_10 : SkillParam
	{

		public string formula;
		public List<int> skillAiType;
	}
}
