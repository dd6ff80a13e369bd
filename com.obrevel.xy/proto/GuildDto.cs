using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildDto.
	/// The base-class fields travel in parentGuildDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class GuildDto
	{
		[ProtoMember(1)]
		public GuildBaseDto parentGuildDto;
		[ProtoMember(2)]
		public List<GuildPlayerDto> players = new List<GuildPlayerDto>();
		[ProtoMember(3)]
		public List<GuildApprovalPlayerDto> approvalPlayers = new List<GuildApprovalPlayerDto>();
		[ProtoMember(4)]
		public List<SimpleGuildDto> alliances = new List<SimpleGuildDto>();
		[ProtoMember(5)]
		public List<SimpleGuildDto> approvalAlliances = new List<SimpleGuildDto>();
		[ProtoMember(6)]
		public List<long> applyAllianceIds = new List<long>();
	}
}
