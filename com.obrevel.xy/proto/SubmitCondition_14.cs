using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_14.
	/// The base-class fields travel in parentSubmitCondition_14, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_14
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_14;
		[ProtoMember(2)]
		public float x;
		[ProtoMember(3)]
		public float y;
		[ProtoMember(4)]
		public float radius;
		[ProtoMember(5)]
		public int sceneId;
		[ProtoMember(6)]
		public string description;
	}
}
