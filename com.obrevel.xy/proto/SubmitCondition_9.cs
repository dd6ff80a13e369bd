using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_9.
	/// The base-class fields travel in parentSubmitCondition_9, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_9
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_9;
		[ProtoMember(2)]
		public int equipmentId;
		[ProtoMember(3)]
		public int embedGemCount;
	}
}
