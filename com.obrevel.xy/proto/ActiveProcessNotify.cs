using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.active.dto.ActiveProcessNotify.
	/// </summary>
	[ProtoContract]
	public class ActiveProcessNotify
	{
		[ProtoMember(1)]
		public int activeProcessId;
		[ProtoMember(2)]
		public bool received;
	}
}
