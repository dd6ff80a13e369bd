using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition_33.
	/// The base-class fields travel in parentSubmitCondition_33, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition_33
	{
		[ProtoMember(1)]
		public SubmitCondition parentSubmitCondition_33;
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
		[ProtoMember(7)]
		public int propsId;
		[ProtoMember(8)]
		public int applyCount;
	}
}
