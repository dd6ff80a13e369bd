/*
 * Reward level row for a mission: paired exp and silver factors, a level, a rate and an item
 * config id.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.mission.data
{
	public class CycleRefreshRewardLevel
	{
		
		public const int RefreshMissionRewardLevel_NOTE = 0;
		
		public const int RefreshMissionRewardLevel_LOW = 1;

		public const int RefreshMissionRewardLevel_MID = 2;
		
		public const int RefreshMissionRewardLevel_HIGH = 3;
		
		public int id;
		
		public int expFactor1;
		
		public int expFactor2;
		
		public int sliverFactor1;
		
		public int sliverFactor2;
		
		public int missionId;
		
		/// <summary>
		/// Holds one of the four RefreshMissionRewardLevel_* constants above, 0 to 3.
		/// </summary>
		public int level;
		
		public int rate;
		
		public int itemConfigId;
	}
}
