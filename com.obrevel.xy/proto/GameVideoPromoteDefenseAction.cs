using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideoPromoteDefenseAction.
	/// The base-class fields travel in parentGameVideoPromoteDefenseAction, not in this message.
	/// </summary>
	[ProtoContract]
	public class GameVideoPromoteDefenseAction
	{
		[ProtoMember(1)]
		public GameVideoStateAction parentGameVideoPromoteDefenseAction;
	}
}
