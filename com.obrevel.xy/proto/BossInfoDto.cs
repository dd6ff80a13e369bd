using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.boss.dto.BossInfoDto.
	/// The base-class fields travel in parentBossInfoDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class BossInfoDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentBossInfoDto;
		[ProtoMember(2)]
		public int bossHp;
		[ProtoMember(3)]
		public int bossMaxHp;
		[ProtoMember(4)]
		public int bossGrade;
		[ProtoMember(5)]
		public string bossName;
		[ProtoMember(6)]
		public int npcMonsterId;
	}
}
