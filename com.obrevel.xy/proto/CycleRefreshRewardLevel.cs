/*
 * Protobuf-net contract for a reward level row of nine ints: two exp factors, two sliver factors,
 * a mission id, level, rate and item config id.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.CycleRefreshRewardLevel.
	/// </summary>
	[ProtoContract]
	public class CycleRefreshRewardLevel
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int expFactor1;
		[ProtoMember(3)]
		public int expFactor2;
		[ProtoMember(4)]
		public int sliverFactor1;
		[ProtoMember(5)]
		public int sliverFactor2;
		[ProtoMember(6)]
		public int missionId;
		[ProtoMember(7)]
		public int level;
		[ProtoMember(8)]
		public int rate;
		[ProtoMember(9)]
		public int itemConfigId;
	}
}
