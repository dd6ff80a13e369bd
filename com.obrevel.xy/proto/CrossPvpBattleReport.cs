/*
 * Protobuf-net contract of seven scalar fields; playerId, overTime and gameId are 64-bit longs,
 * the other four are ints.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.cross.dto.CrossPvpBattleReport.
	/// </summary>
	[ProtoContract]
	public class CrossPvpBattleReport
	{
		[ProtoMember(1)]
		public int serviceId;
		[ProtoMember(2)]
		public long playerId;
		[ProtoMember(3)]
		public int score;
		[ProtoMember(4)]
		public long overTime;
		[ProtoMember(5)]
		public int waitTime;
		[ProtoMember(6)]
		public int copper;
		[ProtoMember(7)]
		public long gameId;
	}
}
