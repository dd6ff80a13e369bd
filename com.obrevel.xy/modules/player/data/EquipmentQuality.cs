
/*
 * Cost row with a props id, an amount and silver. props resolves propsId as Props from DataCache
 * on first read and caches the result.
 */
namespace com.obrevel.xy.modules.player.data
{
	public class EquipmentQuality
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
