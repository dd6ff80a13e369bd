using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mail.dto.MailNotify.
	/// </summary>
	[ProtoContract]
	public class MailNotify
	{
		[ProtoMember(1)]
		public int type;
	}
}
