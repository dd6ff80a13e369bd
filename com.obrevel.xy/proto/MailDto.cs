/*
 * Wire form of one mail: string id, subject, body, sender id and name, type, read status, a
 * creation time as long, and an attachment list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mail.dto.MailDto.
	/// </summary>
	[ProtoContract]
	public class MailDto
	{
		[ProtoMember(1)]
		public string id;
		[ProtoMember(2)]
		public string subject;
		[ProtoMember(3)]
		public string body;
		[ProtoMember(4)]
		public string fromId;
		[ProtoMember(5)]
		public string fromName;
		[ProtoMember(6)]
		public int type;
		[ProtoMember(7)]
		public int readStatus;
		/// <summary>
		/// A long, not an int; the message gives it no unit.
		/// </summary>
		[ProtoMember(8)]
		public long createTime;
		/// <summary>
		/// Each attachment is an item id and count pair; the list starts empty.
		/// </summary>
		[ProtoMember(9)]
		public List<MailAttachmentDto> attachment = new List<MailAttachmentDto>();
	}
}
