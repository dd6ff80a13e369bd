using cn.gecko.broadcast;
using cn.gecko.player.data;
using com.obrevel.xy.modules.player.data;

namespace cn.gecko.player.msg
{
	/// <summary>
	/// One backpack slot: count of the item itemId at index. extra holds the instance data of the
	/// item (an equipment's DTO ...), uniqueId names that instance. expireAt is a UTC time in ms, 0
	/// when the item does not expire.
	/// </summary>
	public class PackItemDto : GeneralResponse
	{
		public int index;
		public int count;
		public int itemId;
		public int bindType;
		public string uniqueId;
		public object extra;
		public long expireAt;

		private XYItem _item;

		public PackItemDto()
		{
		}

		/// <summary>
		/// The static data of the item; looked up by itemId in DataCache unless set.
		/// </summary>
		public XYItem item
		{
			get
			{
				if (_item == null)
				{
					_item = DataCache.getDtoByCls<GeneralItem>(itemId) as XYItem;
				}
				return _item;
			}
			set
			{
				_item = value;
			}
		}
	}
}
