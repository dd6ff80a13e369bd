using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.TrickState.
	/// The base-class fields travel in parentTrickState, not in this message.
	/// </summary>
	[ProtoContract]
	public class TrickState
	{
		[ProtoMember(1)]
		public GameVideoTargetState parentTrickState;
		[ProtoMember(2)]
		public List<GameObjectTypedMessage> allTargetState = new List<GameObjectTypedMessage>();
		[ProtoMember(3)]
		public int trickId;
	}
}
