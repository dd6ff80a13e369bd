/*
 * Wraps a command string, without checks, as the only xparams entry of a /gm/execute request; a
 * null string becomes a null entry.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// GM
	/// </summary>
	public class GmService
	{
		public static GeneralRequest execute( string command)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/gm/execute";
			req.xparams = new List<object>();
			req.xparams.Add( command );

			return req;
		}

	}
}
