
/*
 * Reports a player's exp along with the grade before and after and the trace type. The TraceType
 * record is loaded by traceTypeId on first read and then cached.
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class PlayerExpNotify
	{
		public long exp;

		public int traceTypeId;

		public int grade;

		public int oldGrade;

		public string playerId;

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
