/*
 * Notification carrying a list of string ids for player goods entries.
 */
using System;
using System.Collections.Generic;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.goods.dto
{
	public class PlayerGoodsExpiredNotify
	{
		public List<String> ids;
		

	}
}
