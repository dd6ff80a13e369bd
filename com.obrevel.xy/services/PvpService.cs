/*
 * Builds GeneralRequest objects for PVP actions under /pvp/. pvp, invite and cancelInvite each
 * send one opponent id string, start sends a gameId, and echoInvite sends the source id followed
 * by a bool.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.services
{
	public class PvpService
	{
		public PvpService()
		{
		}
		
		/// <summary>
		/// Same list shape as PveService.start, with a different path.
		/// </summary>
		public static GeneralRequest start (string gameId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pvp/start";
			req.xparams = new List<object>();
			req.xparams.Add(gameId);
			return req;
		}
		
		public static GeneralRequest pvp (string strOpponentId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pvp/pvp";
			req.xparams = new List<object>();
			req.xparams.Add(strOpponentId);
			return req;
		}
		
		public static GeneralRequest invite (string strOpponentId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pvp/invite";
			req.xparams = new List<object>();
			req.xparams.Add(strOpponentId);
			return req;
		}
		
		public static GeneralRequest cancelInvite (string strOpponentId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pvp/cancelInvite";
			req.xparams = new List<object>();
			req.xparams.Add(strOpponentId);
			return req;
		}
		
		/// <summary>
		/// accept is boxed as a bool, so xparams is [strSrcId, accept]; false is still sent as an
		/// element.
		/// </summary>
		public static GeneralRequest echoInvite (string strSrcId, bool accept)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pvp/echoInvite";
			req.xparams = new List<object>();
			req.xparams.Add(strSrcId);
			req.xparams.Add(accept);
			return req;
		}
	}
}
