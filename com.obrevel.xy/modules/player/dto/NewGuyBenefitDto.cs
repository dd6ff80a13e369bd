/*
 * Holds new-player benefit timers and counters, plus a gold config row looked up from DataCache
 * with goldTimes as its key.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;

using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.player.dto
{
	public class NewGuyBenefitDto : cn.gecko.broadcast.GeneralResponse
	{
		public int remainTime;

		public int remainPointTimes;

		public int pointCd;

		public int goldTimes;

		public int goldCd;

		public int maxGoldTimes;

		private com.obrevel.xy.modules.player.data.NewGuyBenefitGoldConfig _goldTimesConfig;

		public com.obrevel.xy.modules.player.data.NewGuyBenefitGoldConfig goldTimesConfig
		{
			get
			{
				if (_goldTimesConfig != null)
				{
					return _goldTimesConfig;
				}
				// goldTimes is used as the id, so a goldTimes of 3 fetches config 3. The row stays
				// cached if goldTimes changes later, until the setter clears it.
				_goldTimesConfig = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.NewGuyBenefitGoldConfig>(goldTimes);
				return _goldTimesConfig;
			}
			set
			{
				_goldTimesConfig = value;
			}
		}
	}
}
