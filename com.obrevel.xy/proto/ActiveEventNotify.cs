/*
 * Protobuf message giving an active event id, its count, and whether the event is finished.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.active.dto.ActiveEventNotify.
	/// </summary>
	[ProtoContract]
	public class ActiveEventNotify
	{
		[ProtoMember(1)]
		public int activeEventId;
		[ProtoMember(2)]
		public int count;
		[ProtoMember(3)]
		public bool finish;
	}
}
