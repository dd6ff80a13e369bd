/*
 * Display data for a fashion entry: name, description, style, icon and an int deadline.
 */
using System;

namespace com.obrevel.xy.modules.player.data
{
	public class Fashion
	{
		public int id;
		public String name;
		public String description;
		public String style;
		public String icon;
		public int deadline;
	}
}
