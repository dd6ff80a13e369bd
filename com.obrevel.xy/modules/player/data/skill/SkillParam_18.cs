/*
 * SkillParam with a formula, an int rate and a race id list.
 */
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data.skill
{
	public class SkillParam_18 : SkillParam
	{

		public string formula;
		public int rate;
		public List<int> race;
	}
}
