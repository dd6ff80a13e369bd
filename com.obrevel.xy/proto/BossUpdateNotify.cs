/*
 * Protobuf-net contract for a boss update notice; tags 1 to 4 fix each field's position on the
 * wire.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.boss.dto.BossUpdateNotify.
	/// </summary>
	[ProtoContract]
	public class BossUpdateNotify
	{
		[ProtoMember(1)]
		public int bossHp;
		[ProtoMember(2)]
		public int damage;
		[ProtoMember(3)]
		public long attackerId;
		[ProtoMember(4)]
		public string attackerName;
	}
}
