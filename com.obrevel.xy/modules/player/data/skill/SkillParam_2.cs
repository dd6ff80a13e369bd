/*
 * SkillParam with a propertyId list and a parallel list of string effects.
 */
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data.skill
{
	public class SkillParam_2 : SkillParam
	{

		public List<int> propertyId;
		public List<string> effect;
	}
}
