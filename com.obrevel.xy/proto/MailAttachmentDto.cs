using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mail.dto.MailAttachmentDto.
	/// </summary>
	[ProtoContract]
	public class MailAttachmentDto
	{
		[ProtoMember(1)]
		public int itemId;
		[ProtoMember(2)]
		public int count;
	}
}
