using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.BatterActionState.
	/// The base-class fields travel in parentBatterActionState, not in this message.
	/// </summary>
	[ProtoContract]
	public class BatterActionState
	{
		[ProtoMember(1)]
		public GameVideoTargetState parentBatterActionState;
		[ProtoMember(2)]
		public List<GameObjectTypedMessage> allTargetState = new List<GameObjectTypedMessage>();
	}
}
