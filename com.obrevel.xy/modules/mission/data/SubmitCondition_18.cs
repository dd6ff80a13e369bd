/*
 * Submit condition that pairs an equipment id with a star count. The equipment property turns
 * equipmentId into an Equipment, taken from the GeneralItem entries in DataCache.
 */
using cn.gecko.player.data;
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_18 : SubmitCondition
    {

        public int equipmentId = 0;

        public int starCount = 0;

        private Equipment _equipment;

        public SubmitCondition_18()
        {
        }

        /// <summary>
        /// A GeneralItem found for equipmentId is kept only when it is an Equipment. A missing item
        /// or any other GeneralItem subtype returns null and caches nothing, so each later read
        /// repeats the lookup until a match is found or a value is set.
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
