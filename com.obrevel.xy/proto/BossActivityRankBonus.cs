/*
 * Protobuf-net contract for a boss-activity rank bonus row; tags 1 to 3 fix each field's wire
 * position.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.boss.data.BossActivityRankBonus.
	/// </summary>
	[ProtoContract]
	public class BossActivityRankBonus
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string memo;
		[ProtoMember(3)]
		public int fallItemId;
	}
}
