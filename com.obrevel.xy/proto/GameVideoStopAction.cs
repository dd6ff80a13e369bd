using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideoStopAction.
	/// The base-class fields travel in parentGameVideoStopAction, not in this message.
	/// </summary>
	[ProtoContract]
	public class GameVideoStopAction
	{
		[ProtoMember(1)]
		public GameVideoAction parentGameVideoStopAction;
		[ProtoMember(2)]
		public GameVideoActionTrigger trigger;
	}
}
