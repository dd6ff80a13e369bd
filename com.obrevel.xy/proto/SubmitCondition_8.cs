using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_8.
	/// The base-class fields travel in parentSubmitCondition_8, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_8
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_8;
		[ProtoMember(2)]
		public int equipmentId;
		[ProtoMember(3)]
		public int refreshCount;
	}
}
