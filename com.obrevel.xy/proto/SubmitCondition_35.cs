using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_35.
	/// The base-class fields travel in parentSubmitCondition_35, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_35
	{
		[ProtoMember(1)]
		public CycleSubmitCondition parentSubmitCondition_35;
		[ProtoMember(2)]
		public int copyId;
		[ProtoMember(3)]
		public int passCount;
	}
}
