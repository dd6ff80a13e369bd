using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildBattleSceneDto.
	/// The base-class fields travel in parentGuildBattleSceneDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class GuildBattleSceneDto
	{
		[ProtoMember(1)]
		public SceneDto parentGuildBattleSceneDto;
		[ProtoMember(2)]
		public int state;
		[ProtoMember(3)]
		public int remainTime;
		[ProtoMember(4)]
		public PlayerGuildBattleInfoDto playerInfo;
	}
}
