using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.boss.dto.PlayerBossActivityInfoDto.
	/// The base-class fields travel in parentPlayerBossActivityInfoDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerBossActivityInfoDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerBossActivityInfoDto;
		[ProtoMember(2)]
		public long playerId;
		[ProtoMember(3)]
		public string nickname;
		[ProtoMember(4)]
		public int attackTimes;
		[ProtoMember(5)]
		public int totalDamage;
		[ProtoMember(6)]
		public int rank;
		[ProtoMember(7)]
		public int reliveCd;
		[ProtoMember(8)]
		public List<BuffDto> buffs = new List<BuffDto>();
	}
}
