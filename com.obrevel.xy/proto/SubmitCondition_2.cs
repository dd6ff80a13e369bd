using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_2.
	/// The base-class fields travel in parentSubmitCondition_2, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_2
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_2;
		[ProtoMember(2)]
		public int itemId;
		[ProtoMember(3)]
		public int itemCount;
	}
}
