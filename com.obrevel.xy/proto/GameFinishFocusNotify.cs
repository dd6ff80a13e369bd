using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameFinishFocusNotify.
	/// </summary>
	[ProtoContract]
	public class GameFinishFocusNotify
	{
		[ProtoMember(1)]
		public string gamePlayerId;
	}
}
