/*
 * Builds the two mount requests: rideOn names a pet by its int id, and rideOff sends an empty
 * list.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// 骑乘接口
	/// </summary>
	public class MountService
	{
		/// <summary>
		/// 骑上
		/// </summary>
		public static GeneralRequest rideOn( int petId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/mount/rideOn";
			req.xparams = new List<object>();
			// petId is the only slot. No check is made here that it is positive or otherwise
			// valid.
			req.xparams.Add( petId );

			return req;
		}

		public static GeneralRequest rideOff()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/mount/rideOff";
			req.xparams = new List<object>();

			return req;
		}

	}
}
