/*
 * Builds one GeneralRequest with action /rank/receive, whose xparams holds a single int rankId.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.services
{
	public class RankService
	{
		public RankService()
		{
		}
		
		public static GeneralRequest receive (int rankId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/rank/receive";
			req.xparams = new List<object>();
			req.xparams.Add(rankId);
			return req;
		}
	}
}
