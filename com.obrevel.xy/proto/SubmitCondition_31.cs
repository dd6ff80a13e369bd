using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_31.
	/// The base-class fields travel in parentSubmitCondition_31, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_31
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_31;
		[ProtoMember(2)]
		public int trickId;
	}
}
