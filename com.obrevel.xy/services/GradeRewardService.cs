/*
 * Builds the grade reward requests: one fetches the player's data with an empty xparams list, and
 * one claims the reward for a given grade.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// 等级奖励
	/// </summary>
	public class GradeRewardService
	{
		/// <summary>
		/// 我的等级奖励数据
		/// </summary>
		public static GeneralRequest myGradeRewardDto()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/gradeReward/myGradeRewardDto";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 领取等级奖励
		/// </summary>
		public static GeneralRequest gradeReward( int grade)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/gradeReward/gradeReward";
			req.xparams = new List<object>();
			// grade is boxed as an int in slot zero. There is no range check, so zero or negative
			// grades are passed on.
			req.xparams.Add( grade );

			return req;
		}

	}
}
