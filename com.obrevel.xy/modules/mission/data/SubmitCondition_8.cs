/*
 * Submit condition that pairs an equipment id with a refresh count. The equipment property turns
 * equipmentId into an Equipment through DataCache and caches it.
 */
using cn.gecko.player.data;
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_8 : SubmitCondition
    {

        public int equipmentId = 0;

        public int refreshCount = 0;

        private Equipment _equipment;

        public SubmitCondition_8()
        {
        }

        /// <summary>
        /// Only a GeneralItem that is an Equipment is stored. A null or other subtype returns null
        /// and leaves the cache empty for the next read. Once a value is cached, later edits to
        /// equipmentId have no effect.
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
