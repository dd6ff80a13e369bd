/*
 * Builds the three on-hook requests under /gameOnHook: fetch state, start and stop. None of them
 * takes arguments, so each xparams list is empty. The start request here takes no options, unlike
 * OnHookService.startOnHook.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// 魔使挂机服务接口
	/// </summary>
	public class GameOnHookService
	{
		/// <summary>
		/// 获取挂机信息
		/// </summary>
		public static GeneralRequest getOnHookDto()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/gameOnHook/getOnHookDto";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 开启挂机
		/// </summary>
		public static GeneralRequest startOnHook()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/gameOnHook/startOnHook";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 结束挂机
		/// </summary>
		public static GeneralRequest stopOnHook()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/gameOnHook/stopOnHook";
			req.xparams = new List<object>();

			return req;
		}

	}
}
