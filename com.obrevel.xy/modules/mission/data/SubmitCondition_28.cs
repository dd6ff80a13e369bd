/*
 * Submit condition that names a race by id and needs a pet count. The race property resolves
 * raceId through DataCache.
 */
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_28 : SubmitCondition
    {

        public int raceId = 0;

        public int petCount = 0;

        private Race _race;

        public SubmitCondition_28()
        {
        }

        /// <summary>
        /// A null lookup result is not kept, so reads repeat the lookup. A cached race hides later
        /// changes to raceId.
        /// </summary>
        public Race race
        {
            set
            {
                this._race = value;
            }
            get
            {
                if (this._race != null)
                {
                    return (this._race);
                }
                this._race = DataCache.getDtoByCls<Race>(this.raceId);
                return (this._race);
            }
        }
    }
}
