/*
 * Priced shop entry with silver, gold, copper, guild contribution and letter costs, a sell flag
 * and stairId. shop and item resolve their ids from DataCache on first read.
 */
using cn.gecko.player.data;

namespace com.obrevel.xy.modules.player.data
{
	public class ShopItem
	{
		public int id;
		public int shopId;
		public int itemId;
		public int silver;
		public int gold;
		public bool sell;
		public int copper;
		public int guildContribution;
		public int letter;

		public int stairId;

		private Shop _shop;

		private XYItem _item;

		public Shop shop
		{
			get
			{
				if (_shop != null)
				{
					return _shop;
				}
				_shop = DataCache.getDtoByCls<Shop>(shopId);
				return _shop;
			}

			set
			{
				_shop = value;
			}
		}


		public XYItem item
		{
			get
			{
				if (_item != null)
				{
					return _item;
				}
				// Fetched as a GeneralItem and kept only if it is an XYItem. Any other type
				// returns null and is retried on the next read.
				GeneralItem item = DataCache.getDtoByCls<GeneralItem>(itemId);
				if (item == null)
				{
					_item = null;
				}
				else if (item is XYItem)
				{
					_item = item as XYItem;
				}
				return _item;

			}

			set
			{
				_item = value;
			}
		}
	}
}
