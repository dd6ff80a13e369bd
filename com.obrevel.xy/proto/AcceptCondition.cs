using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.AcceptCondition.
	/// The base-class fields travel in parentAcceptCondition, not in this message.
	/// </summary>
	[ProtoContract]
	public class AcceptCondition
	{
		[ProtoMember(1)]
		public LogicParamAdapter parentAcceptCondition;
		[ProtoMember(2)]
		public int id;
	}
}
