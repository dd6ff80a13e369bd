using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_4.
	/// The base-class fields travel in parentSubmitCondition_4, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_4
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_4;
	}
}
