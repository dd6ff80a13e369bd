using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideoStateAction.
	/// The base-class fields travel in parentGameVideoStateAction, not in this message.
	/// </summary>
	[ProtoContract]
	public class GameVideoStateAction
	{
		[ProtoMember(1)]
		public GameVideoAction parentGameVideoStateAction;
	}
}
