/*
 * Links a boss reward id to a memo and an int fallItemId, which protobuf-net reads and writes
 * under tags 1 to 3.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.boss.data.BossGradeReward.
	/// </summary>
	[ProtoContract]
	public class BossGradeReward
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string memo;
		[ProtoMember(3)]
		public int fallItemId;
	}
}
