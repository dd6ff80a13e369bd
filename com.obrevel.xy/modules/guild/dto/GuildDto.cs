/*
 * Full guild view built on GuildBaseDto that adds member, applicant and alliance lists. Its
 * position constants repeat GuildPosition's values 0 to 5.
 */
using System.Collections.Generic;

using com.obrevel.xy.modules;
using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildDto:GuildBaseDto
	{
		public const int GuildPositionEnum_None = 0;
		public const int GuildPositionEnum_Boss= 1;
		public const int GuildPositionEnum_Elder= 2;
		public const int GuildPositionEnum_Master_Tang= 3;
		public const int GuildPositionEnum_Master_Xiang = 4;
		public const int GuildPositionEnum_Masses= 5;

		public List<GuildPlayerDto> players;
		
		public List<GuildApprovalPlayerDto> approvalPlayers;
		
		public List<SimpleGuildDto> alliances;
		
		public List<SimpleGuildDto> approvalAlliances;
		
		/// <summary>
		/// These ids are longs, while the guildId fields in this module are strings, so the two
		/// cannot be compared directly.
		/// </summary>
		public List<long> applyAllianceIds;
	}
}
