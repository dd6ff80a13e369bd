using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.buff.dto.RoundBuffState.
	/// The base-class fields travel in parentRoundBuffState, not in this message.
	/// </summary>
	[ProtoContract]
	public class RoundBuffState
	{
		[ProtoMember(1)]
		public GameVideoTargetState parentRoundBuffState;
		[ProtoMember(2)]
		public int round;
		[ProtoMember(3)]
		public int orderNo;
		[ProtoMember(4)]
		public int buffId;
		[ProtoMember(5)]
		public int effect;
	}
}
