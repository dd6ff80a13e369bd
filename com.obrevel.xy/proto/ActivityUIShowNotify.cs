using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.receive.dto.ActivityUIShowNotify.
	/// </summary>
	[ProtoContract]
	public class ActivityUIShowNotify
	{
		[ProtoMember(1)]
		public int logicId;
	}
}
