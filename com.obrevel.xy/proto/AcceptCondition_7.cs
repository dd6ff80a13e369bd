using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.AcceptCondition_7.
	/// The base-class fields travel in parentAcceptCondition_7, not in this message.
	/// </summary>
	[ProtoContract]
	public class AcceptCondition_7
	{
		[ProtoMember(1)]
		public AcceptCondition parentAcceptCondition_7;
		[ProtoMember(2)]
		public int maxGrade;
		[ProtoMember(3)]
		public int minGrade;
	}
}
