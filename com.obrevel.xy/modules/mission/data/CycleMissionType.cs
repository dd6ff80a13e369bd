/*
 * Cycle mission type config: name, max count, extra reward count, fall item, description, grade
 * range, and paired exp, silver, contribution and guild assets factors. The five
 * CycleMissionTypeEnum constants run from 0 to 4.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.mission.data
{
	public class CycleMissionType
	{
		
		public const int CycleMissionTypeEnum_NULL = 0;
		
		public const int CycleMissionTypeEnum_COMMON = 1;
	
		public const int CycleMissionTypeEnum_GUILD = 2;
		
		public const int CycleMissionTypeEnum_ACTIVICE = 3;
		
		public const int CycleMissionTypeEnum_CYCLE_REFRESH = 4;
		
		public int id;
		
		public string name;

		public int maxCount;
		
		public int extraRewardCount;
		
		public int fallItemId;
		
		public string description; 

		public int minGrade;
		
		public int maxGrade;
		
		public int expFactor1;
		
		public int expFactor2;
		
		
		public int silverFactor1;

		public int silverFactor2;
		
		public int contributionFactor1;
		
		public int contributionFactor2;
		
		public int guildAssetsFactor1;
		
		public int guildAssetsFactor2;
		
		/// <summary>
		/// This field sits inside the type record itself. CycleMission looks this record up through
		/// its own field of the same name, not through this one.
		/// </summary>
		public int cycleMissionTypeId;

	}
}
