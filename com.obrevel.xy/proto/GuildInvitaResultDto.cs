/*
 * Wire form of an answer to a guild invitation, with the receive flag at tag 4 between the player
 * ids and the guild fields.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildInvitaResultDto.
	/// </summary>
	[ProtoContract]
	public class GuildInvitaResultDto
	{
		[ProtoMember(1)]
		public string invitaPlayerId;
		[ProtoMember(2)]
		public string beInvitaPlayerId;
		[ProtoMember(3)]
		public string beInvitaNickName;
		/// <summary>
		/// As a protobuf bool it reads false whenever the field is absent from the bytes.
		/// </summary>
		[ProtoMember(4)]
		public bool receive;
		[ProtoMember(5)]
		public string guildId;
		[ProtoMember(6)]
		public string guildName;
	}
}
