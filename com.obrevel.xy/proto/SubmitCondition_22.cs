using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_22.
	/// The base-class fields travel in parentSubmitCondition_22, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_22
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_22;
		[ProtoMember(2)]
		public int gold;
	}
}
