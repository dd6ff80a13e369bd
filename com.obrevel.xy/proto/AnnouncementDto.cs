/*
 * Carries one announcement's subject, body, signature, remark and its long start and end times as
 * a protobuf-net message.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.receive.dto.AnnouncementDto.
	/// </summary>
	[ProtoContract]
	public class AnnouncementDto
	{
		/// <summary>
		/// AnnouncementExpiredNotify sends only an int id, under the same tag 1.
		/// </summary>
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string subject;
		[ProtoMember(3)]
		public string body;
		[ProtoMember(4)]
		public string signature;
		[ProtoMember(5)]
		public string remark;
		[ProtoMember(6)]
		public long startTime;
		[ProtoMember(7)]
		public long endTime;
	}
}
