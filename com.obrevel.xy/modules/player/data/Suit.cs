/*
 * Equipment suit with member equipment ids, needed counts, and property id and effect lists.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.player.data
{
	public class Suit
	{
		public List<int> equipmentId;
		public int id;
		public String name;
		public List<int> needCount;
		public List<int> propertyId;
		public List<int> propertyEffect;
	}
}
