using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.PlayerGuildBattleInfoDto.
	/// The base-class fields travel in parentPlayerGuildBattleInfoDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerGuildBattleInfoDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerGuildBattleInfoDto;
		[ProtoMember(2)]
		public string playerId;
		[ProtoMember(3)]
		public string nickname;
		[ProtoMember(4)]
		public int winTimes;
		[ProtoMember(5)]
		public int reliveCd;
		[ProtoMember(6)]
		public long guildId;
		[ProtoMember(7)]
		public int rank;
		[ProtoMember(8)]
		public string guildName;
	}
}
