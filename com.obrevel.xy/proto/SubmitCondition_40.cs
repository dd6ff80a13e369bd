using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_40.
	/// The base-class fields travel in parentSubmitCondition_40, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_40
	{
		[ProtoMember(1)]
		public CycleSubmitCondition parentSubmitCondition_40;
		[ProtoMember(2)]
		public int count;
	}
}
