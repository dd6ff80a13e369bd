/*
 * Builds one request with action /section/reward and the section id as its only parameter; nothing
 * is sent here.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// 资源分段下载
	/// </summary>
	public class SectionService
	{
		/// <summary>
		/// 领取分段资源下载完成的奖励
		/// </summary>
		public static GeneralRequest reward(int sectionId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/section/reward";
			req.xparams = new List<object>();
			req.xparams.Add(sectionId);
			return req;
		}
	}
}
