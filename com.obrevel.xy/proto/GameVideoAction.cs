/*
 * Carries a list of typed payloads, each a type id plus serialized bytes, and the list starts
 * empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideoAction.
	/// </summary>
	[ProtoContract]
	public class GameVideoAction
	{
		[ProtoMember(1)]
		public List<GameObjectTypedMessage> allTargetState = new List<GameObjectTypedMessage>();
	}
}
