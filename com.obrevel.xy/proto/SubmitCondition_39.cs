using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_39.
	/// The base-class fields travel in parentSubmitCondition_39, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_39
	{
		[ProtoMember(1)]
		public CycleSubmitCondition parentSubmitCondition_39;
		[ProtoMember(2)]
		public int escortCount;
	}
}
