/*
 * Builds requests that read the player's new-player achievements and claim one of them by id.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// 新手成就
	/// </summary>
	public class NewGuyAchievementService
	{
		public static GeneralRequest myAchievement()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/newGuyAchievement/myAchievement";
			req.xparams = new List<object>();

			return req;
		}

		public static GeneralRequest reward( int achievementId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/newGuyAchievement/reward";
			req.xparams = new List<object>();
			// achievementId is boxed into the single xparams slot. An unknown or repeated id is
			// not filtered here.
			req.xparams.Add( achievementId );

			return req;
		}

	}
}
