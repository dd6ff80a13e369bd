using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.receive.dto.AnnouncementExpiredNotify.
	/// </summary>
	[ProtoContract]
	public class AnnouncementExpiredNotify
	{
		[ProtoMember(1)]
		public int id;
	}
}
