/*
 * Holds a player's check-in state: today's flag, the checked-in day numbers, the running total,
 * which rewards were received, and the fallCheckInDays list.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;


namespace com.obrevel.xy.modules.player.dto
{
	public class PlayerCheckInDto : cn.gecko.broadcast.GeneralResponse
	{
		public bool todayCheckIn;

		public System.Collections.Generic.List<int> checkInDays;

		//累计签到天数
		public int accumulateCount;

		public bool receiveDaily;

		public bool receiveVip;

		public bool receiveShare;

		public System.Collections.Generic.List<int> receiveAccumulateDays;

		public System.Collections.Generic.List<int> fallCheckInDays;
	}
}
