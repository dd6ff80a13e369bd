using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.AcceptCondition_2.
	/// The base-class fields travel in parentAcceptCondition_2, not in this message.
	/// </summary>
	[ProtoContract]
	public class AcceptCondition_2
	{
		[ProtoMember(1)]
		public AcceptCondition parentAcceptCondition_2;
		[ProtoMember(2)]
		public int maxGrade;
	}
}
