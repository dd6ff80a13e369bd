using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.boss.dto.BossActivitySceneDto.
	/// The base-class fields travel in parentBossActivitySceneDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class BossActivitySceneDto
	{
		[ProtoMember(1)]
		public SceneDto parentBossActivitySceneDto;
		[ProtoMember(2)]
		public BossActivityInfoDto activityInfo;
	}
}
