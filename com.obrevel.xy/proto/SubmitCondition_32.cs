using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_32.
	/// The base-class fields travel in parentSubmitCondition_32, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_32
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_32;
		[ProtoMember(2)]
		public int petId;
		[ProtoMember(3)]
		public int petCount;
	}
}
