/*
 * Drop entry with a description and lists of item ids, counts, rates and showable flags.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.player.data
{
	public class FallItem
	{
		public int id;
		public String description;
		public List<int> itemId;
		public List<int> itemCount;
		public List<int> itemRate;
		public List<bool> showable;
	}
}
