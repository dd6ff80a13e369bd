using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideoActionTrigger.
	/// </summary>
	[ProtoContract]
	public class GameVideoActionTrigger
	{
		[ProtoMember(1)]
		public string id;
	}
}
