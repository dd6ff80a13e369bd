/*
 * Accept condition variant holding both maxGrade and minGrade, the fields of variants 1 and 2.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.mission.data
{
	public class AcceptCondition_7:AcceptCondition
	{
		public int maxGrade;
		public int minGrade;
	}
}
