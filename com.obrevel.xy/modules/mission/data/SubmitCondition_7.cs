/*
 * Submit condition that pairs an equipment id with an identify count. The equipment property turns
 * equipmentId into an Equipment through DataCache and caches it.
 */
using cn.gecko.player.data;
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_7 : SubmitCondition
    {

        public int equipmentId = 0;

        public int identifyCount = 0;

        private Equipment _equipment;

        public SubmitCondition_7()
        {
        }

        /// <summary>
        /// The getter fetches a GeneralItem for equipmentId and keeps it only if it is an
        /// Equipment. A missing item or another subtype returns null and caches nothing, so each
        /// read repeats the lookup until it succeeds.
        /// </summary>
        public Equipment equipment
        {
            set
            {
                this._equipment = value;
            }
            get
            {
                if (this._equipment != null)
                {
                    return (this._equipment);
                }
                GeneralItem item = DataCache.getDtoByCls<GeneralItem>(this.equipmentId);
                if (item == null)
                {
                    this._equipment = null;
                }
                else if (item is Equipment)
                {
                    this._equipment = item as Equipment;
                }
                return (this._equipment);
            }
        }
    }
}
