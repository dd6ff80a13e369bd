using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_1.
	/// The base-class fields travel in parentSubmitCondition_1, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_1
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_1;
		[ProtoMember(2)]
		public int missionTargetId;
		[ProtoMember(3)]
		public int missionTargetCount;
	}
}
