using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.boss.dto.BossActivityPveGameVideo.
	/// The base-class fields travel in parentBossActivityPveGameVideo, not in this message.
	/// </summary>
	[ProtoContract]
	public class BossActivityPveGameVideo
	{
		[ProtoMember(1)]
		public PveGameVideo parentBossActivityPveGameVideo;
	}
}
