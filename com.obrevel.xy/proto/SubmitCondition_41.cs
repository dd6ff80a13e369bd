using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_41.
	/// The base-class fields travel in parentSubmitCondition_41, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_41
	{
		[ProtoMember(1)]
		public CycleSubmitCondition parentSubmitCondition_41;
		[ProtoMember(2)]
		public int winCount;
	}
}
