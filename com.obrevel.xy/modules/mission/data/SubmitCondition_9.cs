/*
 * Submit condition that pairs an equipment id with an embedded gem count. The equipment property
 * turns equipmentId into an Equipment through DataCache and caches it.
 */
using cn.gecko.player.data;
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_9 : SubmitCondition
    {

        public int equipmentId = 0;

        public int embedGemCount = 0;

        private Equipment _equipment;

        public SubmitCondition_9()
        {
        }

        /// <summary>
        /// A value that was set or cached is returned first. Otherwise a GeneralItem fetched for
        /// equipmentId is kept only when it is an Equipment. Any other result returns null
        /// uncached, so the lookup repeats on every read.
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
