using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideoFleeFailedAction.
	/// The base-class fields travel in parentGameVideoFleeFailedAction, not in this message.
	/// </summary>
	[ProtoContract]
	public class GameVideoFleeFailedAction
	{
		[ProtoMember(1)]
		public GameVideoAction parentGameVideoFleeFailedAction;
		[ProtoMember(2)]
		public GameVideoActionTrigger trigger;
	}
}
