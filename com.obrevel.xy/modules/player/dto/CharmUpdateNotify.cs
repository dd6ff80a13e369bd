
/*
 * Reports a charm value and the trace type of the change. The TraceType record is fetched from
 * DataCache by traceTypeId on first read and kept once found.
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class CharmUpdateNotify
	{
		public int charm;

		public int traceTypeId;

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
