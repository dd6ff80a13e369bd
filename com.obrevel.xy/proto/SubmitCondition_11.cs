using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_11.
	/// The base-class fields travel in parentSubmitCondition_11, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_11
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_11;
		[ProtoMember(2)]
		public int tollgateId;
		[ProtoMember(3)]
		public int tollgateCount;
		[ProtoMember(4)]
		public string tollgateName;
		[ProtoMember(5)]
		public bool autoGuide;
	}
}
