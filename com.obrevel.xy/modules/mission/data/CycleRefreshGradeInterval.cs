/*
 * Grade band config that names accept and submit npc ids and a fall item for grades between
 * minGrade and maxGrade.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.mission.data
{
	public class CycleRefreshGradeInterval
	{
		public int id;
		
		public int minGrade;
		
		public int maxGrade;
		
		public int accpetMissionNpcId;
		
		public int submitMissionNpcId;
		
		public int fallItemId;
	}
}
