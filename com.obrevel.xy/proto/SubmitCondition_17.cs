using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_17.
	/// The base-class fields travel in parentSubmitCondition_17, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_17
	{
		[ProtoMember(1)]
		public int questionTypeId;
		[ProtoMember(2)]
		public SubmitCondition parentSubmitCondition_17;
	}
}
