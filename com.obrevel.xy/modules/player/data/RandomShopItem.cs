/*
 * ShopItem variant that adds a rate, a max buy count and a valueable flag.
 */
namespace com.obrevel.xy.modules.player.data
{
	public class RandomShopItem:ShopItem
	{
		public int rate;
		public int maxBuyTimes;
		public bool valueable;
	}
}
