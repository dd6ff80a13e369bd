/*
 * Event config with type, rate, channel and notice, and two int lists, itemId and itemCount.
 */
using System;
using System.Collections.Generic;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.data
{

	public class HolyTreeEvent
	{
		public int id;
		public int eventType;
		public int rate;
		public int channel;
		public String notice;
		public List<int> itemId;
		public List<int> itemCount;
	}
}
