using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.ParrySuccessState.
	/// The base-class fields travel in parentParrySuccessState, not in this message.
	/// </summary>
	[ProtoContract]
	public class ParrySuccessState
	{
		[ProtoMember(1)]
		public GameVideoTargetState parentParrySuccessState;
		[ProtoMember(2)]
		public int hp;
	}
}
