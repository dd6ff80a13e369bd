/*
 * Returns a new, argument-free /journal/getJournals request. Its xparams list is created empty
 * rather than left null.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// 日志接口
	/// </summary>
	public class JournalService
	{
		/// <summary>
		/// 获取日志
		/// </summary>
		public static GeneralRequest getJournals()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/journal/getJournals";
			req.xparams = new List<object>();

			return req;
		}

	}
}
