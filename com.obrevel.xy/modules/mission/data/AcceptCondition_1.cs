/*
 * Accept condition variant carrying a single minGrade value.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.mission.data
{
	public class AcceptCondition_1:AcceptCondition
	{
		public int minGrade;
	}
}
