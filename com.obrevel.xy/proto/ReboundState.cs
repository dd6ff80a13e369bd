using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.ReboundState.
	/// The base-class fields travel in parentReboundState, not in this message.
	/// </summary>
	[ProtoContract]
	public class ReboundState
	{
		[ProtoMember(1)]
		public GameVideoTargetState parentReboundState;
		[ProtoMember(2)]
		public string reboundId;
		[ProtoMember(3)]
		public int hp;
	}
}
