/*
 * Builds three argument-free new-player benefit requests under /newGuy. One fetches the current
 * benefit, and receivePoint and receiveGold each claim a reward. Each call returns a separate
 * request with an empty xparams list.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// 新手奖励
	/// </summary>
	public class NewGuyService
	{
		/// <summary>
		/// 获取我的新手奖励
		/// </summary>
		public static GeneralRequest myNewGuyBenefit()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/newGuy/myNewGuyBenefit";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 领取魔元
		/// </summary>
		public static GeneralRequest receivePoint()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/newGuy/receivePoint";
			req.xparams = new List<object>();

			return req;
		}

		public static GeneralRequest receiveGold()
		{
			// Same empty shape as receivePoint; only the path differs.
			GeneralRequest req = new GeneralRequest();
			req.action = "/newGuy/receiveGold";
			req.xparams = new List<object>();

			return req;
		}

	}
}
