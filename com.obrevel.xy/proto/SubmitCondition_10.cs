using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_10.
	/// The base-class fields travel in parentSubmitCondition_10, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_10
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_10;
		[ProtoMember(2)]
		public int gemId;
		[ProtoMember(3)]
		public int gemCount;
	}
}
