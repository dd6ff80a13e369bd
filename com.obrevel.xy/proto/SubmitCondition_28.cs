using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_28.
	/// The base-class fields travel in parentSubmitCondition_28, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_28
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_28;
		[ProtoMember(2)]
		public int raceId;
		[ProtoMember(3)]
		public int petCount;
	}
}
