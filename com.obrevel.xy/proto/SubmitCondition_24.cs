using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_24.
	/// The base-class fields travel in parentSubmitCondition_24, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_24
	{
		[ProtoMember(1)]
		public CycleSubmitCondition parentSubmitCondition_24;
		[ProtoMember(2)]
		public int npcCollectionId;
		[ProtoMember(3)]
		public int itemCount;
	}
}
