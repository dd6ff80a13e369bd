using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.AcceptCondition_5.
	/// The base-class fields travel in parentAcceptCondition_5, not in this message.
	/// </summary>
	[ProtoContract]
	public class AcceptCondition_5
	{
		[ProtoMember(1)]
		public AcceptCondition parentAcceptCondition_5;
		[ProtoMember(2)]
		public int perMissionId;
	}
}
