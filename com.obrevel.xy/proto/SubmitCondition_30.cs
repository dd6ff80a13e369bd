using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_30.
	/// The base-class fields travel in parentSubmitCondition_30, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_30
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_30;
		[ProtoMember(2)]
		public int skillId;
		[ProtoMember(3)]
		public int skillCount;
	}
}
