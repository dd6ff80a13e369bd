using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_19.
	/// The base-class fields travel in parentSubmitCondition_19, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_19
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_19;
		[ProtoMember(2)]
		public int equipmentId;
		[ProtoMember(3)]
		public int star;
	}
}
