/*
 * Protobuf-net contract carrying the boss-activity top list as repeated tag 1; the list starts
 * empty on a new message.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.boss.dto.BossActivityTopListUpdateNotify.
	/// </summary>
	[ProtoContract]
	public class BossActivityTopListUpdateNotify
	{
		[ProtoMember(1)]
		public List<PlayerBossActivityInfoDto> topList = new List<PlayerBossActivityInfoDto>();
	}
}
