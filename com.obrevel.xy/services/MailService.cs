/*
 * Builds the mailbox requests under /mail: listing, sending, removing, marking and extracting
 * attachments. Arguments are appended to xparams in order, and every argument in this class is a
 * string.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// 公共邮件箱
	/// </summary>
	public class MailService
	{
		/// <summary>
		/// 获取邮件列表
		/// </summary>
		public static GeneralRequest mine()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/mail/mine";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 向玩家发送邮件
		/// </summary>
		public static GeneralRequest send( string toName,  string subject,  string body)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/mail/send";
			req.xparams = new List<object>();
			// The slots are toName, subject and body, in that order. The recipient is given by
			// name, not by an id, and no field is checked for null or length.
			req.xparams.Add( toName );
			req.xparams.Add( subject );
			req.xparams.Add( body );

			return req;
		}

		/// <summary>
		/// 批量删除邮件
		/// </summary>
		public static GeneralRequest remove( string mailIdSet)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/mail/remove";
			req.xparams = new List<object>();
			// mailIdSet is a single string that carries the whole set of ids, so the receiver must
			// agree on its format. mark takes the same shape.
			req.xparams.Add( mailIdSet );

			return req;
		}

		public static GeneralRequest mark( string mailIdSet)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/mail/mark";
			req.xparams = new List<object>();
			req.xparams.Add( mailIdSet );

			return req;
		}

		/// <summary>
		/// 从邮件中提取附件
		/// </summary>
		public static GeneralRequest extract( string mailId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/mail/extract";
			req.xparams = new List<object>();
			req.xparams.Add( mailId );

			return req;
		}

	}
}
