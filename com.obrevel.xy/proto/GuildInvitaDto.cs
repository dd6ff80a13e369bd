/*
 * Wire form of a guild invitation: who invites, that player's nick name, who is invited, and the
 * guild's id and name, tagged 1 to 5.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildInvitaDto.
	/// </summary>
	[ProtoContract]
	public class GuildInvitaDto
	{
		[ProtoMember(1)]
		public string invitaPlayerId;
		[ProtoMember(2)]
		public string invitaNickName;
		[ProtoMember(3)]
		public string beInvitaPlayerId;
		[ProtoMember(4)]
		public string invitaGuildId;
		[ProtoMember(5)]
		public string guildName;
	}
}
