/*
 * GeneralResponse that bundles the acceptable and accepted mission lists with cycle mission
 * progress and cycle refresh data. Every field is null until assigned.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.mission.dto
{
    public class PlayerMissionList : GeneralResponse
    {

        public List<PlayerMissionDto> acceptables;

        public List<PlayerMissionDto> acceptedmissions;

        public CycleMissionProgressNotify cycleMissionProgresses;

        public CycleRefreshMissonDto cycleRefreshMissions;

        public PlayerMissionList()
        {
        }
    }
}
