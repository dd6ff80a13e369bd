using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideoTargetState.
	/// </summary>
	[ProtoContract]
	public class GameVideoTargetState
	{
		[ProtoMember(1)]
		public string id;
		[ProtoMember(2)]
		public bool dead;
	}
}
