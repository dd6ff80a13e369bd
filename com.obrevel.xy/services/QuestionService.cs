/*
 * Builds GeneralRequest objects for quiz actions under /question/, passing int arguments in
 * declaration order.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.services
{
	public class QuestionService
	{
		public QuestionService()
		{
		}
		
		public static GeneralRequest start (int typeId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/question/start";
			req.xparams = new List<object>();
			req.xparams.Add(typeId);
			return req;
		}
		
		/// <summary>
		/// Three ints [typeId, questionId, answer]; swapping any two still compiles silently.
		/// </summary>
		public static GeneralRequest answer (int typeId, int questionId, int answer)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/question/answer";
			req.xparams = new List<object>();
			req.xparams.Add(typeId);
			req.xparams.Add(questionId);
			req.xparams.Add(answer);
			return req;
		}
	}
}
