/*
 * Mall entry for an item with a sale flag, limits, gold and original gold, weekday, VIP gates,
 * sort order and sale-day offset. Its item, vip and showVip properties each look an id up in
 * DataCache on first read and cache a non-null result.
 */
using cn.gecko.player.data;

namespace com.obrevel.xy.modules.player.data
{
	/// <summary>
	/// MallItem对应的Table为Shop
	/// </summary>
	public class MallItem
	{
		public int id;
		public int itemId;
		public int type;
		public bool sell;
		public int countLimit;
		public int gold;
		public int originalGold;
		public int dayOfWeek;
		public int eachCount;
		public int vipId;
		public int showVipId;
		public int sortNumber;

		/// <summary>
		/// 当开服第几天开售
		/// 如果首次购买则为 购买日期 - 开服日期
		/// 如果不首次购买则为购买日期 - 首次购买日期
		/// </summary>
		public int openServerSaleDays;

		private XYItem _item;
		private Vip _vip;
		private Vip _showVip;

		public XYItem item
		{
			get
			{
				if (_item != null)
				{
					return _item;
				}
				// Fetched as a GeneralItem and kept only if it is an XYItem. Otherwise null is
				// returned and the next read retries the lookup.
				GeneralItem item = DataCache.getDtoByCls<GeneralItem>(itemId);
				if (item == null)
				{
					_item = null;
				}
				else if (item is XYItem)
				{
					_item = item as XYItem;
				}
				return _item;

			}

			set
			{
				_item = value;
			}
		}

		public Vip vip
		{
			get
			{
				if (_vip != null)
				{
					return _vip;
				}
				_vip = DataCache.getDtoByCls<Vip>(vipId);
				return _vip;
			}

			set
			{
				_vip = value;
			}
		}

		public Vip showVip
		{
			get
			{
				if (_showVip != null)
				{
					return _showVip;
				}
				_showVip = DataCache.getDtoByCls<Vip>(showVipId);
				return _showVip;
			}

			set
			{
				_showVip = value;
			}
		}		
	}
}
