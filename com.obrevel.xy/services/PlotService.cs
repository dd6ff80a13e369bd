/*
 * Builds GeneralRequest objects for plot actions under /plot/. Each of the four methods sends
 * exactly one int in xparams, and no state is kept between calls.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.services
{
	public class PlotService
	{
		public PlotService()
		{
		}
		
		public static GeneralRequest record (int plotId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/plot/record";
			req.xparams = new List<object>();
			req.xparams.Add(plotId);
			return req;
		}
		
		public static GeneralRequest doing (int plotId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/plot/doing";
			req.xparams = new List<object>();
			req.xparams.Add(plotId);
			return req;
		}
		
		/// <summary>
		/// Takes an npcMonsterId rather than a plotId. PveService.ready builds the same one-int
		/// list under /pve/.
		/// </summary>
		public static GeneralRequest ready (int npcMonsterId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/plot/ready";
			req.xparams = new List<object>();
			req.xparams.Add(npcMonsterId);
			return req;
		}
		
		public static GeneralRequest end (int plotId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/plot/end";
			req.xparams = new List<object>();
			req.xparams.Add(plotId);
			return req;
		}
	}
}
