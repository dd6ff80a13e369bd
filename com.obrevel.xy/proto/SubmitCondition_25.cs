using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_25.
	/// The base-class fields travel in parentSubmitCondition_25, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_25
	{
		[ProtoMember(1)]
		public CycleSubmitCondition parentSubmitCondition_25;
		[ProtoMember(2)]
		public int itemId;
		[ProtoMember(3)]
		public int itemCount;
	}
}
