/*
 * Builds the one argument-free request, /illustration/pets, and returns a new GeneralRequest with
 * an empty xparams list on every call.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// 游戏卡牌图鉴
	/// </summary>
	public class IllustrationService
	{
		/// <summary>
		/// 游戏卡牌精灵的图鉴
		/// </summary>
		public static GeneralRequest pets()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/illustration/pets";
			req.xparams = new List<object>();

			return req;
		}

	}
}
