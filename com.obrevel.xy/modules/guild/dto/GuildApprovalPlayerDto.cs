/*
 * A GeneralResponse for one entry of GuildDto.approvalPlayers: player id, nickname, grade and
 * approvalTime as a long.
 */
using System;

using com.obrevel.xy.modules;
using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildApprovalPlayerDto : GeneralResponse
	{
		public String playerId;
		public String nickName;
		public int grade;
		public long approvalTime;
	}
}
