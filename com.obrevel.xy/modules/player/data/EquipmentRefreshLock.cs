
/*
 * Cost row for a refresh lock: props id, amount and silver. props is resolved as Props from
 * DataCache on first read and cached once non-null.
 */
namespace com.obrevel.xy.modules.player.data
{
	public class EquipmentRefreshLock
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
				_props = DataCache.getDtoByCls<Props>(propsId);
				return _props;
			}

			set
			{
				_props = value;
			}
		}

	}
}
