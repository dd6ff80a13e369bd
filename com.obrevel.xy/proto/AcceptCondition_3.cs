using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.AcceptCondition_3.
	/// The base-class fields travel in parentAcceptCondition_3, not in this message.
	/// </summary>
	[ProtoContract]
	public class AcceptCondition_3
	{
		[ProtoMember(1)]
		public AcceptCondition parentAcceptCondition_3;
		[ProtoMember(2)]
		public int requireGuild;
	}
}
