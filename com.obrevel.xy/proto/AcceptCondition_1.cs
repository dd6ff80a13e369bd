using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.AcceptCondition_1.
	/// The base-class fields travel in parentAcceptCondition_1, not in this message.
	/// </summary>
	[ProtoContract]
	public class AcceptCondition_1
	{
		[ProtoMember(1)]
		public AcceptCondition parentAcceptCondition_1;
		[ProtoMember(2)]
		public int minGrade;
	}
}
