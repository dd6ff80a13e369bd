using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.AcceptCondition_4.
	/// The base-class fields travel in parentAcceptCondition_4, not in this message.
	/// </summary>
	[ProtoContract]
	public class AcceptCondition_4
	{
		[ProtoMember(1)]
		public AcceptCondition parentAcceptCondition_4;
		[ProtoMember(2)]
		public int propsId;
	}
}
