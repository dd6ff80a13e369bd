/*
 * GeneralResponse for refreshed cycle missions: remaining refresh times as a long, a mission list,
 * an over count and a rewarded flag.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.mission.dto
{
    public class CycleRefreshMissonDto : GeneralResponse
    {

        /// <summary>
        /// Reward level values 0 to 3, which fit the int rewardLevel of
        /// PlayerCycleRefreshMissonDto.
        /// </summary>
        public const int RefreshMissionRewardLevel_NOTE = 0;

        public const int RefreshMissionRewardLevel_LOW = 1;

        public const int RefreshMissionRewardLevel_MID = 2;

        public const int RefreshMissionRewardLevel_HIGH = 3;

        public long remainRefreshTimes;

        public List<PlayerCycleRefreshMissonDto> missions;

        public int overCount;

        public bool rewarded;

        public CycleRefreshMissonDto()
        {
        }
    }
}
