using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.boss.dto.BossActivityPlayerCountUpdateNotify.
	/// </summary>
	[ProtoContract]
	public class BossActivityPlayerCountUpdateNotify
	{
		[ProtoMember(1)]
		public int playerCount;
	}
}
