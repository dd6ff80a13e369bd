using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildBattleInfoDto.
	/// The base-class fields travel in parentGuildBattleInfoDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class GuildBattleInfoDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentGuildBattleInfoDto;
		[ProtoMember(2)]
		public string guildId;
		[ProtoMember(3)]
		public string guildName;
		[ProtoMember(4)]
		public int totalRes;
		[ProtoMember(5)]
		public int totalMoney;
	}
}
