using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_37.
	/// The base-class fields travel in parentSubmitCondition_37, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_37
	{
		[ProtoMember(1)]
		public CycleSubmitCondition parentSubmitCondition_37;
		[ProtoMember(2)]
		public int equipmentId;
		[ProtoMember(3)]
		public int refreshCount;
	}
}
