/*
 * Invitation record naming the inviting player by id and nickname, the invited player's id, and
 * the guild's id and name.
 */
using System;

using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildInvitaDto
	{
		public String invitaPlayerId;
		public String invitaNickName;
		public String beInvitaPlayerId;
		public String invitaGuildId;
		public String guildName;
	}
}
