using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideoBuffAction.
	/// The base-class fields travel in parentGameVideoBuffAction, not in this message.
	/// </summary>
	[ProtoContract]
	public class GameVideoBuffAction
	{
		[ProtoMember(1)]
		public GameVideoStateAction parentGameVideoBuffAction;
	}
}
