/*
 * Submit condition of kind 1 that refers to a mission target by id and needs a target count. The
 * missionTarget property turns the id into a MissionTarget through DataCache.
 */
namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_1 : SubmitCondition
    {
        /// <summary>
        /// The condition kind: SubmitCondition.id of a condition of this class.
        /// </summary>
        public const int ID = 1;

        public int missionTargetId = 0;

        public int missionTargetCount = 0;

        private MissionTarget _missionTarget;

        public SubmitCondition_1()
        {
        }

        /// <summary>
        /// Whatever DataCache returns for missionTargetId is stored and returned. Once a value
        /// other than null is cached, later changes to missionTargetId are not seen unless the
        /// setter replaces it.
        /// </summary>
        public MissionTarget missionTarget
        {
            set
            {
                this._missionTarget = value;
            }
            get
            {
                if (this._missionTarget != null)
                {
                    return (this._missionTarget);
                }
                this._missionTarget = DataCache.getDtoByCls<MissionTarget>(this.missionTargetId);
                return (this._missionTarget);
            }
        }
    }
}
