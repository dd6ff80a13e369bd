using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_21.
	/// The base-class fields travel in parentSubmitCondition_21, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_21
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_21;
	}
}
