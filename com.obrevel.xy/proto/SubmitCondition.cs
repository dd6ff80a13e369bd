using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitCondition.
	/// The base-class fields travel in parentSubmitCondition, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitCondition
	{
		[ProtoMember(1)]
		public LogicParamAdapter parentSubmitCondition;
		[ProtoMember(2)]
		public int id;
		[ProtoMember(3)]
		public int currentCount;
		[ProtoMember(4)]
		public int index;
	}
}
