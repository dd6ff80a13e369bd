/*
 * Builds two argument-free online bonus requests: one reads the current bonus data and the other
 * claims it. Both return a new GeneralRequest with an empty xparams list.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// 在线奖励
	/// </summary>
	public class OnlineBonusService
	{
		/// <summary>
		/// 当前在线奖励的数据
		/// </summary>
		public static GeneralRequest onlineBonus()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/onlineBonus/onlineBonus";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 领取在线奖励
		/// </summary>
		public static GeneralRequest receive()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/onlineBonus/receive";
			req.xparams = new List<object>();

			return req;
		}

	}
}
