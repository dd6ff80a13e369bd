using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_26.
	/// The base-class fields travel in parentSubmitCondition_26, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_26
	{
		[ProtoMember(1)]
		public CycleSubmitCondition parentSubmitCondition_26;
		[ProtoMember(2)]
		public int npcId;
		[ProtoMember(3)]
		public int talkCount;
	}
}
