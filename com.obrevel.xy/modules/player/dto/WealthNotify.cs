
/*
 * Reports currency amounts for silver, gold, point, copper, pact and letter. A trace type record
 * is loaded from DataCache by traceTypeId and cached once found.
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class WealthNotify
	{
		public int silver;

		public int gold;

		public int point;

		public int traceTypeId;

		public int copper;

		public int pact;

		public int letter;

		private cn.gecko.commons.data.TraceType _traceType;

		public cn.gecko.commons.data.TraceType traceType
		{
			get
			{
				if (_traceType != null)
				{
					return _traceType;
				}
				_traceType = DataCache.getDtoByCls<cn.gecko.commons.data.TraceType>(traceTypeId);
				return _traceType;
			}
			set
			{
				_traceType = value;
			}
		}
	}
}
