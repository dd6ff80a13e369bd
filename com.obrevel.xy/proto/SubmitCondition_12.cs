using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_12.
	/// The base-class fields travel in parentSubmitCondition_12, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_12
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_12;
		[ProtoMember(2)]
		public int tollgateId;
		[ProtoMember(3)]
		public int tollgateWinCount;
		[ProtoMember(4)]
		public string tollgateName;
		[ProtoMember(5)]
		public bool autoGuide;
	}
}
