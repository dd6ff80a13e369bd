using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.CycleSubmitCondition.
	/// The base-class fields travel in parentCycleSubmitCondition, not in this message.
	/// </summary>
	[ProtoContract]
	public class CycleSubmitCondition
	{
		[ProtoMember(1)]
		public SubmitCondition parentCycleSubmitCondition;
		[ProtoMember(2)]
		public int sceneId;
		[ProtoMember(3)]
		public float x;
		[ProtoMember(4)]
		public float y;
	}
}
