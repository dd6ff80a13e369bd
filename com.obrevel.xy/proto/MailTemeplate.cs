/*
 * Wire form of one mail template row: id, sender name, subject and body.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mail.data.MailTemeplate.
	/// </summary>
	[ProtoContract]
	public class MailTemeplate
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string fromName;
		[ProtoMember(3)]
		public string subject;
		[ProtoMember(4)]
		public string body;
	}
}
