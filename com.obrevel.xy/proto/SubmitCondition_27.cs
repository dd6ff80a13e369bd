using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_27.
	/// The base-class fields travel in parentSubmitCondition_27, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_27
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_27;
		[ProtoMember(2)]
		public int itemCount;
		[ProtoMember(3)]
		public int npcCollectionId;
		[ProtoMember(4)]
		public string description;
	}
}
