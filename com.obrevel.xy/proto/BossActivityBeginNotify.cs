using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.boss.dto.BossActivityBeginNotify.
	/// </summary>
	[ProtoContract]
	public class BossActivityBeginNotify
	{
		[ProtoMember(1)]
		public int remainTime;
	}
}
