/*
 * Cost row with a props id, an amount and silver. props looks the id up as a GeneralItem and keeps
 * it only if it is a Props.
 */
using cn.gecko.player.data;

namespace com.obrevel.xy.modules.player.data
{
	public class EquipmentRefine
	{
		public int id;
		public int propsId;
		public int propsAmount;
		public int silver;

		private Props _props;

		public Props props
		{
			get
			{
				if (_props != null)
				{
					return _props;
				}
				// If the item is non-null but of another type, _props stays null, so the getter
				// returns null and retries on the next read.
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
	}
}
