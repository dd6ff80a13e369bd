using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// Static builders for shop and mall requests.
	/// </summary>
	public class ShopService
	{
		public ShopService()
		{
		}
		
		/// <summary>
		/// The mall items with the counts the player already bought.
		/// </summary>
		public static GeneralRequest allBuyMallItem ()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/shop/allBuyMallItem";
			req.xparams = new List<object>();
			return req;
		}
		
		/// <summary>
		/// Buys from the mall (gold).
		/// </summary>
		public static GeneralRequest purchase (int mallItemId, int amount)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/shop/purchase";
			req.xparams = new List<object>();
			req.xparams.Add(mallItemId);
			req.xparams.Add(amount);
			return req;
		}
		
		/// <summary>
		/// Buys from an NPC shop.
		/// </summary>
		public static GeneralRequest buy (int shopItemId, int amount)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/shop/buy";
			req.xparams = new List<object>();
			req.xparams.Add(shopItemId);
			req.xparams.Add(amount);
			return req;
		}
		
		/// <summary>
		/// Exchanges gold for silver amount times.
		/// </summary>
		public static GeneralRequest buyAndSold (int amount)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/shop/buyAndSold";
			req.xparams = new List<object>();
			req.xparams.Add(amount);
			return req;
		}
	}
}
