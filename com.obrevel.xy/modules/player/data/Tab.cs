/*
 * Tab row with a tag id, name, type, order and key string.
 */
using System;
using cn.gecko.player.data;

namespace com.obrevel.xy.modules.player.data
{
	public class Tab
	{
		public int id;
		public int tagId;
		public String name;
		public int type;
		public int order;
		public String key;
	}
}
