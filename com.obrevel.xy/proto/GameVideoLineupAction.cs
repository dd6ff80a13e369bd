using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideoLineupAction.
	/// The base-class fields travel in parentGameVideoLineupAction, not in this message.
	/// </summary>
	[ProtoContract]
	public class GameVideoLineupAction
	{
		[ProtoMember(1)]
		public GameVideoAction parentGameVideoLineupAction;
		[ProtoMember(2)]
		public ShortContingentDto shortContingent;
	}
}
