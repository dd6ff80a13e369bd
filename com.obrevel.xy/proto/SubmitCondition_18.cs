using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_18.
	/// The base-class fields travel in parentSubmitCondition_18, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_18
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_18;
		[ProtoMember(2)]
		public int equipmentId;
		[ProtoMember(3)]
		public int starCount;
	}
}
