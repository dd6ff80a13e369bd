using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.AcceptCondition_8.
	/// The base-class fields travel in parentAcceptCondition_8, not in this message.
	/// </summary>
	[ProtoContract]
	public class AcceptCondition_8
	{
		[ProtoMember(1)]
		public AcceptCondition parentAcceptCondition_8;
		[ProtoMember(2)]
		public int petId;
		[ProtoMember(3)]
		public int petCount;
	}
}
