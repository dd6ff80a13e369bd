using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.CharmUpdateNotify.
	/// </summary>
	[ProtoContract]
	public class CharmUpdateNotify
	{
		[ProtoMember(1)]
		public int charm;
		[ProtoMember(2)]
		public int traceTypeId;
	}
}
