/*
 * Builds the player's goods requests: enter sends no arguments, and receive names one
 * playerGoodsId.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// 该接口用于玩家对物品的相关操作
	/// </summary>
	public class GoodsService
	{
		/// <summary>
		/// （1）获取玩家物品列表
		/// </summary>
		public static GeneralRequest enter()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/goods/enter";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// （2）领取物品列表
		/// </summary>
		public static GeneralRequest receive( string playerGoodsId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/goods/receive";
			req.xparams = new List<object>();
			// The id is the only positional entry and is not checked, so a null or empty string is
			// passed on unchanged.
			req.xparams.Add( playerGoodsId );

			return req;
		}

	}
}
