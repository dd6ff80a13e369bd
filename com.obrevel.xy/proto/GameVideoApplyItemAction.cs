using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideoApplyItemAction.
	/// The base-class fields travel in parentGameVideoApplyItemAction, not in this message.
	/// </summary>
	[ProtoContract]
	public class GameVideoApplyItemAction
	{
		[ProtoMember(1)]
		public GameVideoStateAction parentGameVideoApplyItemAction;
	}
}
