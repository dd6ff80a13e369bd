

/*
 * Pairs an item id with a count. The GeneralItem record is resolved lazily by itemId and cached
 * once the lookup returns non-null.
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class ItemDto
	{
		public int itemId;

		public int itemCount;

		private cn.gecko.player.data.GeneralItem _item;

		public cn.gecko.player.data.GeneralItem item
		{
			get
			{
				if (_item != null)
				{
					return _item;
				}
				_item = DataCache.getDtoByCls<cn.gecko.player.data.GeneralItem>(itemId);
				return _item;
			}
			set
			{
				_item = value;
			}
		}
	}
}
