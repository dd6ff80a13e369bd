using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.boss.dto.BossActivityEnterNotify.
	/// The base-class fields travel in parentBossActivityEnterNotify, not in this message.
	/// </summary>
	[ProtoContract]
	public class BossActivityEnterNotify
	{
		[ProtoMember(1)]
		public GeneralResponse parentBossActivityEnterNotify;
		[ProtoMember(2)]
		public int sceneId;
		[ProtoMember(3)]
		public int remainTime;
	}
}
