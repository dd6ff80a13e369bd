using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_3.
	/// The base-class fields travel in parentSubmitCondition_3, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_3
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_3;
		[ProtoMember(2)]
		public int grade;
	}
}
