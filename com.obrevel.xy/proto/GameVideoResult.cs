using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideoResult.
	/// The base-class fields travel in parentGameVideoResult, not in this message.
	/// </summary>
	[ProtoContract]
	public class GameVideoResult
	{
		[ProtoMember(1)]
		public GameVideoAction parentGameVideoResult;
	}
}
