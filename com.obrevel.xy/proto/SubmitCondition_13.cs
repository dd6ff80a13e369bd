using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_13.
	/// The base-class fields travel in parentSubmitCondition_13, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_13
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_13;
		[ProtoMember(2)]
		public int npcId;
		[ProtoMember(3)]
		public int talkCount;
		[ProtoMember(4)]
		public bool autoGuide;
	}
}
