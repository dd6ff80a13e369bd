/*
 * Builds the pet draw requests under /petDraw: enter, exit, draw, two refresh levels and call. The
 * class holds no session state, so it does not require enter before draw or exit afterwards; that
 * order is up to the caller. Only call carries an argument, and every other method sends an empty
 * xparams list.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// 精灵召集
	/// </summary>
	public class PetDrawService
	{
		/// <summary>
		/// 玩家进入精灵召唤
		/// </summary>
		public static GeneralRequest enter()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/petDraw/enter";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 玩家退出精灵召集
		/// </summary>
		public static GeneralRequest exit()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/petDraw/exit";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 召集
		/// </summary>
		public static GeneralRequest draw()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/petDraw/draw";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 高级刷新
		/// </summary>
		public static GeneralRequest advanceRefresh()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/petDraw/advanceRefresh";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 超级刷新
		/// </summary>
		public static GeneralRequest superRefresh()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/petDraw/superRefresh";
			req.xparams = new List<object>();

			return req;
		}

		public static GeneralRequest call( int platformId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/petDraw/call";
			req.xparams = new List<object>();
			// platformId is boxed as an int into the only slot, and no range check is made here.
			req.xparams.Add( platformId );

			return req;
		}

	}
}
