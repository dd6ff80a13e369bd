/*
 * Describes one equipment star step: its props and silver cost, a success rate and factor, a
 * fallback step on failure, an ItemConfig reward and numeric bounds. Each of its three properties
 * resolves an id from DataCache on first read.
 */
using cn.gecko.player.data;

namespace com.obrevel.xy.modules.player.data
{
	public class EquipmentStar
	{
		public int id;
		public int propsId;
		public int propsAmount;
		public int successRate;
		public int factor;
		public int failToId;
		public int itemConfigId;
		public int high;
		public int low;
		public int fixValue;
		public int silver;
		public int plusHoleCount;
		public int mixStarConsume;

		private Props _props;
		private EquipmentStar _failTo;
		private ItemConfig _itemConfig;

		public Props props
		{
			get
			{
				if (_props != null)
				{
					return _props;
				}
				// Fetched as a GeneralItem and kept only if it is a Props. Any other type yields
				// null.
				GeneralItem item = DataCache.getDtoByCls<GeneralItem>(propsId);
				if (item == null)
				{
					_props = null;
				}
				else if (item is Props)
				{
					_props = item as Props;
				}
				return _props;
			}

			set
			{
				_props = value;
			}
		}

		/// <summary>
		/// failTo is another EquipmentStar, so steps chain through failToId. Each link is resolved
		/// only when it is read.
		/// </summary>
		public EquipmentStar failTo
		{
			get
			{
				if (_failTo != null)
				{
					return _failTo;
				}
				_failTo = DataCache.getDtoByCls<EquipmentStar>(failToId);
				return _failTo;
			}

			set
			{
				_failTo = value;
			}
		}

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
