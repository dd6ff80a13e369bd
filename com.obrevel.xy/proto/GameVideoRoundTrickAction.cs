using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideoRoundTrickAction.
	/// The base-class fields travel in parentGameVideoRoundTrickAction, not in this message.
	/// </summary>
	[ProtoContract]
	public class GameVideoRoundTrickAction
	{
		[ProtoMember(1)]
		public GameVideoStateAction parentGameVideoRoundTrickAction;
	}
}
