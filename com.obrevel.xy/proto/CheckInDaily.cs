/*
 * Protobuf-net contract for a daily check-in entry with an item config id and reward text each for
 * plain, vip and share rewards; fields are matched by tag, not declaration order.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.CheckInDaily.
	/// </summary>
	[ProtoContract]
	public class CheckInDaily
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string vipRewardDesc;
		[ProtoMember(3)]
		public int itemConfigId;
		[ProtoMember(4)]
		public string rewardDesc;
		[ProtoMember(5)]
		public int vipItemConfigId;
		[ProtoMember(6)]
		public int shareItemConfigId;
		[ProtoMember(7)]
		public string shareRewardDesc;
	}
}
