using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideoReadyTrickAction.
	/// The base-class fields travel in parentGameVideoReadyTrickAction, not in this message.
	/// </summary>
	[ProtoContract]
	public class GameVideoReadyTrickAction
	{
		[ProtoMember(1)]
		public GameVideoStateAction parentGameVideoReadyTrickAction;
	}
}
