/*
 * Builds the on-hook requests under /onHook. The path prefix differs from the /gameOnHook set, and
 * here the start request carries five configuration values.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// 魔使挂机服务接口
	/// </summary>
	public class OnHookService
	{
		/// <summary>
		/// 获取挂机信息
		/// </summary>
		public static GeneralRequest getOnHookDto()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/onHook/getOnHookDto";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 开启挂机
		/// </summary>
		public static GeneralRequest startOnHook( string npcMonsterNames,  int onHookTimes,  bool isTopRevive,  bool isAutoStop,  int itemQuality)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/onHook/startOnHook";
			req.xparams = new List<object>();
			// Five positional slots, in this order: npcMonsterNames as one string, onHookTimes as
			// an int, isTopRevive and isAutoStop as bools, and itemQuality as an int. The two
			// bools sit next to each other, so swapping them at a call site compiles but changes
			// their meaning.
			req.xparams.Add( npcMonsterNames );
			req.xparams.Add( onHookTimes );
			req.xparams.Add( isTopRevive );
			req.xparams.Add( isAutoStop );
			req.xparams.Add( itemQuality );

			return req;
		}

		/// <summary>
		/// 结束挂机
		/// </summary>
		public static GeneralRequest stopOnHook()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/onHook/stopOnHook";
			req.xparams = new List<object>();

			return req;
		}

	}
}
