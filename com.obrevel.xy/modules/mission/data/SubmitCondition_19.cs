/*
 * Submit condition that pairs an equipment id with a star value. The equipment property turns
 * equipmentId into an Equipment through DataCache and caches it.
 */
using cn.gecko.player.data;
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_19 : SubmitCondition
    {

        public int equipmentId = 0;

        public int star = 0;

        private Equipment _equipment;

        public SubmitCondition_19()
        {
        }

        /// <summary>
        /// The getter looks up a GeneralItem by equipmentId and keeps it only if it is an
        /// Equipment. A null or another subtype returns null and leaves the cache empty, so the
        /// next read tries again. Once cached, changes to equipmentId are not seen.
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
