/*
 * CycleSubmitCondition subclass that pairs an equipment id with an identify count. The equipment
 * property turns equipmentId into an Equipment through DataCache and caches it.
 */
using cn.gecko.player.data;
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_36 : CycleSubmitCondition
    {

        public int equipmentId = 0;

        public int identifyCount = 0;

        private Equipment _equipment;

        public SubmitCondition_36()
        {
        }

        /// <summary>
        /// The getter fetches a GeneralItem for equipmentId and keeps it only when it is an
        /// Equipment. Another subtype or a missing item returns null, and nothing is cached, so the
        /// lookup repeats on each read until it succeeds or the setter is used.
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
