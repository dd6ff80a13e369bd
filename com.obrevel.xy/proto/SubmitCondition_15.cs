using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_15.
	/// The base-class fields travel in parentSubmitCondition_15, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_15
	{
		[ProtoMember(1)]
		public int count;
		[ProtoMember(2)]
		public SubmitCondition parentSubmitCondition_15;
	}
}
