/*
 * SkillParam with an int mp value and a skillAiType id list.
 */
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data.skill
{
	public class SkillParam_9 : SkillParam
	{

		public int mp;
		public List<int> skillAiType;
	}
}
