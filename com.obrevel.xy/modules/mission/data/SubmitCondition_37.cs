/*
 * CycleSubmitCondition subclass that pairs an equipment id with a refresh count. The equipment
 * property turns equipmentId into an Equipment through DataCache and caches it.
 */
using cn.gecko.player.data;
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_37 : CycleSubmitCondition
    {

        public int equipmentId = 0;

        public int refreshCount = 0;

        private Equipment _equipment;

        public SubmitCondition_37()
        {
        }

        /// <summary>
        /// Only a GeneralItem that is an Equipment is cached. A null or any other subtype returns
        /// null and leaves the cache empty, so the next read looks it up again. Once cached,
        /// changes to equipmentId are ignored.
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
