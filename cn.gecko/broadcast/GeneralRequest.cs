using System.Collections.Generic;

namespace cn.gecko.broadcast
{
	/// <summary>
	/// One call to the game server: the server path in action and its arguments in xparams, in the
	/// order the server reads them. serial is given by XSocket when the request is sent; the reply
	/// carries the same serial. sid is the session the request belongs to.
	/// </summary>
	public class GeneralRequest
	{
		public int serial;
		public string sid;
		public string action;
		public List<object> xparams;

		public GeneralRequest()
		{
		}
	}
}
