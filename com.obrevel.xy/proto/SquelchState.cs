using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.SquelchState.
	/// The base-class fields travel in parentSquelchState, not in this message.
	/// </summary>
	[ProtoContract]
	public class SquelchState
	{
		[ProtoMember(1)]
		public GameVideoTargetState parentSquelchState;
		[ProtoMember(2)]
		public string squelchId;
		[ProtoMember(3)]
		public int hp;
	}
}
