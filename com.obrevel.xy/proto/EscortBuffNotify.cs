using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.escort.dto.EscortBuffNotify.
	/// </summary>
	[ProtoContract]
	public class EscortBuffNotify
	{
		[ProtoMember(1)]
		public string playerId;
		[ProtoMember(2)]
		public int opType;
	}
}
