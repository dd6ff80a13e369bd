using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_34.
	/// The base-class fields travel in parentSubmitCondition_34, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_34
	{
		[ProtoMember(1)]
		public CycleSubmitCondition parentSubmitCondition_34;
		[ProtoMember(2)]
		public int copyId;
		[ProtoMember(3)]
		public int passCount;
	}
}
