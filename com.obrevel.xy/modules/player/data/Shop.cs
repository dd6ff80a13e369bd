/*
 * Shop settings: name, description, expand currency, item count limit, refresh period and gold
 * cost, and related shop ids.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.player.data
{
	public class Shop
	{
		public int id;
		public String name;
		public String description;
		public int expandCurrencyId;
		public int itemCountLimit;
		public int refreshPeriod;
		public int refreshGold;
		public List<int> relationShopId;
	}
}
