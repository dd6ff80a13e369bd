using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_23.
	/// The base-class fields travel in parentSubmitCondition_23, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_23
	{
		[ProtoMember(1)]
		public CycleSubmitCondition parentSubmitCondition_23;
		[ProtoMember(2)]
		public int npcMonsterId;
		[ProtoMember(3)]
		public int winCount;
	}
}
