/*
 * Submit condition of kind 25, built on CycleSubmitCondition, that names an item by id and needs
 * an item count. The item property turns itemId into an XYItem through DataCache and caches it.
 */
using cn.gecko.player.data;
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_25 : CycleSubmitCondition
    {
        /// <summary>
        /// The condition kind: SubmitCondition.id of a condition of this class.
        /// </summary>
        public const int ID = 25;

        public int itemId = 0;

        public int itemCount = 0;

        private XYItem _item;

        public SubmitCondition_25()
        {
        }

        /// <summary>
        /// The getter returns a value that was set or cached. Otherwise it fetches a GeneralItem
        /// for itemId and keeps it only when it is an XYItem. Any other result gives null and is
        /// not stored, so the next read looks it up again.
        /// </summary>
        public XYItem item
        {
            set
            {
                this._item = value;
            }
            get
            {
                if (this._item != null)
                {
                    return (this._item);
                }
                GeneralItem item = DataCache.getDtoByCls<GeneralItem>(this.itemId);
                if (item == null)
                {
                    this._item = null;
                }
                else if (item is XYItem)
                {
                    this._item = item as XYItem;
                }
                return (this._item);
            }
        }
    }
}
