/*
 * Builds GeneralRequest objects for a random shop under /randomShop/, with shopId in position 0 of
 * every request.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.services
{
	public class RandomShopService
	{
		public RandomShopService()
		{
		}
		
		public static GeneralRequest shop (int shopId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/randomShop/shop";
			req.xparams = new List<object>();
			req.xparams.Add(shopId);
			return req;
		}
		
		/// <summary>
		/// Four ints in the order shopId, index, amount, itemId. For example, buy(2, 0, 5, 1001)
		/// gives xparams [2, 0, 5, 1001].
		/// </summary>
		public static GeneralRequest buy (int shopId, int index, int amount, int itemId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/randomShop/buy";
			req.xparams = new List<object>();
			req.xparams.Add(shopId);
			req.xparams.Add(index);
			req.xparams.Add(amount);
			req.xparams.Add(itemId);
			return req;
		}
		
		public static GeneralRequest refresh (int shopId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/randomShop/refresh";
			req.xparams = new List<object>();
			req.xparams.Add(shopId);
			return req;
		}
	}
}
