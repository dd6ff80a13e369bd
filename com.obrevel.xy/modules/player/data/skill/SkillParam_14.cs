/*
 * SkillParam with a formula, buffId and effect lists, and a single shared round.
 */
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data.skill
{
	public class SkillParam_14 : SkillParam
	{
		public string formula;
		public List<int> buffId;
		public int round;
		public List<int> effect;
	}
}
