/*
 * Holds the list of AcceptCondition objects that Mission.acceptConditions references.
 */
using System.Collections.Generic;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.mission.data
{
	public class AcceptConditions
	{
		public List<AcceptCondition> acceptConditionArray;
		

	}
}
