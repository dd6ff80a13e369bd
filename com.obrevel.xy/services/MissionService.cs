/*
 * Builds the mission requests under /mission. accept, submit, drop and autoFinish each put one int
 * missionId in xparams; enter and the three cycle refresh actions send none. The class keeps no
 * state, so it does not ensure that a mission is accepted before it is submitted or dropped. Any
 * such rule lies outside this class.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// 任务/悬赏
	/// </summary>
	public class MissionService
	{
		public static GeneralRequest accept( int missionId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/mission/accept";
			req.xparams = new List<object>();
			// missionId is boxed as an int in slot zero. submit, drop and autoFinish use exactly
			// the same layout and differ only by action path.
			req.xparams.Add( missionId );

			return req;
		}

		public static GeneralRequest submit( int missionId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/mission/submit";
			req.xparams = new List<object>();
			req.xparams.Add( missionId );

			return req;
		}

		public static GeneralRequest drop( int missionId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/mission/drop";
			req.xparams = new List<object>();
			req.xparams.Add( missionId );

			return req;
		}

		public static GeneralRequest enter()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/mission/enter";
			req.xparams = new List<object>();

			return req;
		}

		public static GeneralRequest autoFinish( int missionId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/mission/autoFinish";
			req.xparams = new List<object>();
			req.xparams.Add( missionId );

			return req;
		}

		public static GeneralRequest openCycleRefresh()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/mission/openCycleRefresh";
			req.xparams = new List<object>();

			return req;
		}

		public static GeneralRequest cycleRefresh()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/mission/cycleRefresh";
			req.xparams = new List<object>();

			return req;
		}

		public static GeneralRequest rewardCycleRefresh()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/mission/rewardCycleRefresh";
			req.xparams = new List<object>();

			return req;
		}

	}
}
