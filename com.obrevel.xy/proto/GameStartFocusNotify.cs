using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameStartFocusNotify.
	/// </summary>
	[ProtoContract]
	public class GameStartFocusNotify
	{
		[ProtoMember(1)]
		public string gamePlayerId;
	}
}
