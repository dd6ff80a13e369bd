/*
 * CycleSubmitCondition subclass that pairs an equipment id with a star count. The equipment
 * property turns equipmentId into an Equipment taken from the GeneralItem entries in DataCache.
 */
using cn.gecko.player.data;
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_38 : CycleSubmitCondition
    {

        public int equipmentId = 0;

        public int starCount = 0;

        private Equipment _equipment;

        public SubmitCondition_38()
        {
        }

        /// <summary>
        /// A value that was set or cached is returned first. Otherwise a GeneralItem fetched for
        /// equipmentId is kept only when it is an Equipment. Any other outcome returns null and is
        /// not stored, so reads keep retrying.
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
