/*
 * Describes one random-shop slot by shopItemId and remaining buy times. It is resolved to a
 * RandomShopItem through the ShopItem lookup in DataCache.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;

using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.player.dto
{
	public class RandomShopItemDto
	{
		public int shopItemId;

		public int remainBuyTimes;

		private com.obrevel.xy.modules.player.data.RandomShopItem _shopItem;

		public com.obrevel.xy.modules.player.data.RandomShopItem shopItem
		{
			get
			{
				if (_shopItem != null)
				{
					return _shopItem;
				}
				// The row is fetched as the base ShopItem and then narrowed. A ShopItem that is
				// not a RandomShopItem gives null, and any null result is looked up again on the
				// next read.
				com.obrevel.xy.modules.player.data.ShopItem shopItem = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.ShopItem>(shopItemId);
				if (shopItem == null)
				{
					_shopItem = null;
				}
				else
				{
					if (shopItem is com.obrevel.xy.modules.player.data.RandomShopItem)
					{
						_shopItem = shopItem is com.obrevel.xy.modules.player.data.RandomShopItem ? (com.obrevel.xy.modules.player.data.RandomShopItem)shopItem : null;
					}
				}
				return _shopItem;
			}
			set
			{
				_shopItem = value;
			}
		}
	}
}
