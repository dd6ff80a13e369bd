using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_7.
	/// The base-class fields travel in parentSubmitCondition_7, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_7
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_7;
		[ProtoMember(2)]
		public int equipmentId;
		[ProtoMember(3)]
		public int identifyCount;
	}
}
