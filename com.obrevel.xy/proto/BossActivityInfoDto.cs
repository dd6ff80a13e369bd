using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.boss.dto.BossActivityInfoDto.
	/// The base-class fields travel in parentBossActivityInfoDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class BossActivityInfoDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentBossActivityInfoDto;
		[ProtoMember(2)]
		public BossInfoDto bossInfo;
		[ProtoMember(3)]
		public PlayerBossActivityInfoDto playerInfo;
		[ProtoMember(4)]
		public List<PlayerBossActivityInfoDto> topList = new List<PlayerBossActivityInfoDto>();
		[ProtoMember(5)]
		public int playerCount;
		[ProtoMember(6)]
		public int remainTime;
		[ProtoMember(7)]
		public int status;
	}
}
