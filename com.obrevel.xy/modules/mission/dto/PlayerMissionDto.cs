/*
 * GeneralResponse that describes one mission for a player: its id, a status code and its submit
 * conditions. The mission property turns missionId into a Mission through DataCache and caches it.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.mission.data;

namespace com.obrevel.xy.modules.mission.dto
{
    public class PlayerMissionDto : GeneralResponse
    {

        /// <summary>
        /// Status codes run 0 to 3. The status field's default of 0 equals
        /// PlayerMissionStatus_Acceptable.
        /// </summary>
        public const int PlayerMissionStatus_Acceptable = 0;

        public const int PlayerMissionStatus_Progress = 1;

        public const int PlayerMissionStatus_Submitable = 2;

        public const int PlayerMissionStatus_Over = 3;

        /// <summary>
        /// The same status values under the names the mission guide uses; accepted is in progress.
        /// </summary>
        public const int STATUS_ACCEPTABLE = PlayerMissionStatus_Acceptable;

        public const int STATUS_ACCEPTED = PlayerMissionStatus_Progress;

        public const int STATUS_SUBMITABLE = PlayerMissionStatus_Submitable;

        public int missionId = 0;

        public int status = 0;

        /// <summary>
        /// A SubmitConditions wrapper, null until assigned.
        /// </summary>
        public SubmitConditions completions;

        private Mission _mission;

        public PlayerMissionDto()
        {
        }

        /// <summary>
        /// A Mission that was set or cached is returned first. Otherwise the getter looks up
        /// missionId. A null result is not cached, so the next read tries again, and a cached
        /// mission hides later changes to missionId.
        /// </summary>
        public Mission mission
        {
            set
            {
                this._mission = value;
            }
            get
            {
                if (this._mission != null)
                {
                    return (this._mission);
                }
                this._mission = DataCache.getDtoByCls<Mission>(this.missionId);
                return (this._mission);
            }
        }
    }
}
