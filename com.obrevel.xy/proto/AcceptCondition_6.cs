using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.AcceptCondition_6.
	/// The base-class fields travel in parentAcceptCondition_6, not in this message.
	/// </summary>
	[ProtoContract]
	public class AcceptCondition_6
	{
		[ProtoMember(1)]
		public AcceptCondition parentAcceptCondition_6;
		[ProtoMember(2)]
		public int sceneId;
		[ProtoMember(3)]
		public int x;
		[ProtoMember(4)]
		public int y;
		[ProtoMember(5)]
		public int radius;
	}
}
