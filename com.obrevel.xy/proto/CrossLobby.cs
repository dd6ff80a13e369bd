using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.cross.dto.CrossLobby.
	/// The base-class fields travel in parentCrossLobby, not in this message.
	/// </summary>
	[ProtoContract]
	public class CrossLobby
	{
		[ProtoMember(1)]
		public GeneralResponse parentCrossLobby;
		[ProtoMember(2)]
		public int stairId;
		[ProtoMember(3)]
		public int localRank;
		[ProtoMember(4)]
		public int joinCount;
		[ProtoMember(5)]
		public int score;
		[ProtoMember(6)]
		public bool crossStatus;
	}
}
