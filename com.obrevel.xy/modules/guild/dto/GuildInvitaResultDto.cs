/*
 * Reply to an invitation: both player ids, the invited player's nickname, the receive flag, and
 * the guild id and name.
 */
using System;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildInvitaResultDto
	{
		public String invitaPlayerId;
		public String beInvitaPlayerId;
		public String beInvitaNickName;
		public bool receive;
		public String guildId;
		public String guildName;
	}
}
