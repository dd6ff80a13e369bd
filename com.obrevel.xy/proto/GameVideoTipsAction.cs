using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideoTipsAction.
	/// The base-class fields travel in parentGameVideoTipsAction, not in this message.
	/// </summary>
	[ProtoContract]
	public class GameVideoTipsAction
	{
		[ProtoMember(1)]
		public GameVideoAction parentGameVideoTipsAction;
		[ProtoMember(2)]
		public string tips;
	}
}
