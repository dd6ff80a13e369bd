/*
 * Mission accept conditions on the wire, each wrapped as a typed message that carries its own
 * message code.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.AcceptConditions.
	/// </summary>
	[ProtoContract]
	public class AcceptConditions
	{
		[ProtoMember(1)]
		public List<GameObjectTypedMessage> acceptConditionArray = new List<GameObjectTypedMessage>();
	}
}
