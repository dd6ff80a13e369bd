using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_20.
	/// The base-class fields travel in parentSubmitCondition_20, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_20
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_20;
		[ProtoMember(2)]
		public int escortCount;
	}
}
