using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_5.
	/// The base-class fields travel in parentSubmitCondition_5, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_5
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_5;
		[ProtoMember(2)]
		public int contribution;
	}
}
