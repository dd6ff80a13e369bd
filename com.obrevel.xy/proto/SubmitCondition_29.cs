using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_29.
	/// The base-class fields travel in parentSubmitCondition_29, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_29
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_29;
		[ProtoMember(2)]
		public int level;
		[ProtoMember(3)]
		public int petCount;
	}
}
