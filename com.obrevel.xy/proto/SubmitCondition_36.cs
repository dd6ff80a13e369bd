using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_36.
	/// The base-class fields travel in parentSubmitCondition_36, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_36
	{
		[ProtoMember(1)]
		public CycleSubmitCondition parentSubmitCondition_36;
		[ProtoMember(2)]
		public int equipmentId;
		[ProtoMember(3)]
		public int identifyCount;
	}
}
