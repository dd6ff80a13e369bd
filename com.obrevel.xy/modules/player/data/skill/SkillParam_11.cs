/*
 * SkillParam with a skillAiType id list and a formula string.
 */
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data.skill
{
	public class SkillParam_11 : SkillParam
	{

		public List<int> skillAiType;
		public string formula;
	}
}
