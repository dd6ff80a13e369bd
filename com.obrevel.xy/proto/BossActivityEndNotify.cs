/*
 * Protobuf-net contract for the boss-activity end notice; the tag numbers fix each field's
 * position on the wire.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.boss.dto.BossActivityEndNotify.
	/// </summary>
	[ProtoContract]
	public class BossActivityEndNotify
	{
		[ProtoMember(1)]
		public bool killed;
		[ProtoMember(2)]
		public long elapsedTime;
		/// <summary>
		/// Starts as an empty list on a new message.
		/// </summary>
		[ProtoMember(3)]
		public List<PlayerBossActivityInfoDto> heros = new List<PlayerBossActivityInfoDto>();
		[ProtoMember(4)]
		public int remainTime;
	}
}
