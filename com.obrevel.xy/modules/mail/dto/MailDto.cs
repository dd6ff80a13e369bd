/*
 * A mail record with ids, sender, subject, body, a type from MailType_* (0 to 3), a read status
 * from MailReadStatus_* (0 or 1), creation time as a long and attachments.
 */
using System.Collections.Generic;

using com.obrevel.xy.modules;

namespace com.obrevel.xy.modules.mail.dto
{
	public class MailDto
	{
	
		public const int MailType_Unknown = 0;
		public const int MailType_System = 1;
		public const int MailType_Player = 2;
		public const int MailType_Invite = 3;
		
		public const int MailReadStatus_Unread = 0;
		public const int MailReadStatus_Read = 1;

		
		public string id;
		public string subject;
		public string body;
		public string fromId;
		public string fromName;
		
		public int type;
		public int readStatus;
		public long createTime;
		public List<MailAttachmentDto> attachment;
	}
}
