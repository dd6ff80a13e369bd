using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.DodgeState.
	/// The base-class fields travel in parentDodgeState, not in this message.
	/// </summary>
	[ProtoContract]
	public class DodgeState
	{
		[ProtoMember(1)]
		public GameVideoTargetState parentDodgeState;
	}
}
