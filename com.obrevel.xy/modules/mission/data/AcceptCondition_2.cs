/*
 * Accept condition variant carrying a single maxGrade value.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.mission.data
{
	public class AcceptCondition_2:AcceptCondition
	{
		public int maxGrade;
	}
}
