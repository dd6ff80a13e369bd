/*
 * Reward bundle holding an itemId list, an itemCount list and a description.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.player.data
{
	/// <summary>
	/// 这是为奖励而生
	/// </summary>
	public class ItemConfig
	{
		public int id;
		public String description;
		public List<int> itemId;
		public List<int> itemCount;
	}
}
