/*
 * Submit condition of kind 2 that names an item by id and needs an item count. The item property
 * turns itemId into an XYItem through DataCache.
 */
using cn.gecko.player.data;
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_2 : SubmitCondition
    {
        /// <summary>
        /// The condition kind: SubmitCondition.id of a condition of this class.
        /// </summary>
        public const int ID = 2;

        public int itemId = 0;

        public int itemCount = 0;

        private XYItem _item;

        public SubmitCondition_2()
        {
        }

        /// <summary>
        /// A value that was set or cached is returned first. Otherwise the getter fetches a
        /// GeneralItem for itemId and keeps it only when it is an XYItem. Another subtype or a
        /// missing entry returns null and leaves nothing cached, so every read retries the lookup.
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
