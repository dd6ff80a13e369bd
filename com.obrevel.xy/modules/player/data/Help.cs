/*
 * Help entry ordered by index, with a title, content lines, a type and an int param.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.player.data
{
	public class Help
	{
		public int id;
		public int index;
		public String title;
		public List<String> content;
		public int type;
		public int param;
	}
}
