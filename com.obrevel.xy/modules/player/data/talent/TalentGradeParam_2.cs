/*
 * TalentGradeParam with parallel propertyId and int effect lists.
 */
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data.talent
{
	public class TalentGradeParam_2 : TalentGradeParam
	{

		public List<int> propertyId;
		public List<int> effect;
	}
}
