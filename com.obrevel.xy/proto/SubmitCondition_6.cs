using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_6.
	/// The base-class fields travel in parentSubmitCondition_6, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_6
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_6;
		[ProtoMember(2)]
		public int propsId;
		[ProtoMember(3)]
		public int applyCount;
	}
}
