/*
 * Wire list of mission submit conditions, where each entry is a GameObjectTypedMessage rather than
 * a specific SubmitCondition_N message.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitConditions.
	/// </summary>
	[ProtoContract]
	public class SubmitConditions
	{
		[ProtoMember(1)]
		public List<GameObjectTypedMessage> submitConditionArray = new List<GameObjectTypedMessage>();
	}
}
