/*
 * Section row with a name, grade, an all flag and an ItemConfig reward. itemConfig resolves the
 * reward from DataCache on first read and caches it once non-null.
 */
using System;

namespace com.obrevel.xy.modules.player.data
{
	public class Section
	{
		public int id;
		public String name;
		public int itemConfigId;
		public int grade;
		public bool all;

		private ItemConfig _itemConfig;

		public ItemConfig itemConfig
		{
			get
			{
				if (_itemConfig != null)
				{
					return _itemConfig;
				}
				_itemConfig = DataCache.getDtoByCls<ItemConfig>(itemConfigId);
				return _itemConfig;
			}

			set
			{
				_itemConfig = value;
			}
		}
	}
}
