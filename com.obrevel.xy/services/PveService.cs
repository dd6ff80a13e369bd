/*
 * Builds GeneralRequest objects for PVE actions under /pve/. Each method sends one argument: an
 * int for ready and tollgate, and a string gameId for start and over.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.services
{
	public class PveService
	{
		public PveService()
		{
		}
		
		public static GeneralRequest ready (int npcMonsterId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pve/ready";
			req.xparams = new List<object>();
			req.xparams.Add(npcMonsterId);
			return req;
		}
		
		public static GeneralRequest tollgate (int index)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pve/tollgate";
			req.xparams = new List<object>();
			req.xparams.Add(index);
			return req;
		}
		
		/// <summary>
		/// start and over build the same one-string list and differ only in path; gameId passes
		/// through unchanged.
		/// </summary>
		public static GeneralRequest start (string gameId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pve/start";
			req.xparams = new List<object>();
			req.xparams.Add(gameId);
			return req;
		}
		
		public static GeneralRequest over (string gameId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pve/over";
			req.xparams = new List<object>();
			req.xparams.Add(gameId);
			return req;
		}
	}
}
