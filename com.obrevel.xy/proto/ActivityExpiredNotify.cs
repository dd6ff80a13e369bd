using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.receive.dto.ActivityExpiredNotify.
	/// </summary>
	[ProtoContract]
	public class ActivityExpiredNotify
	{
		[ProtoMember(1)]
		public int id;
	}
}
