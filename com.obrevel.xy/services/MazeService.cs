/*
 * Builds four argument-free maze requests: deliver, quit, delay and directDeliver. Each returns
 * its own new GeneralRequest with an empty xparams list. Which one to use, and in what sequence,
 * is left entirely to the caller.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// 迷宫
	/// </summary>
	public class MazeService
	{
		public static GeneralRequest deliver()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/maze/deliver";
			req.xparams = new List<object>();

			return req;
		}

		public static GeneralRequest quit()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/maze/quit";
			req.xparams = new List<object>();

			return req;
		}

		public static GeneralRequest delay()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/maze/delay";
			req.xparams = new List<object>();

			return req;
		}

		public static GeneralRequest directDeliver()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/maze/directDeliver";
			req.xparams = new List<object>();

			return req;
		}

	}
}
