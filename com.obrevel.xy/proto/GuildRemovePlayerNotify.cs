using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildRemovePlayerNotify.
	/// </summary>
	[ProtoContract]
	public class GuildRemovePlayerNotify
	{
		[ProtoMember(1)]
		public string guildId;
		[ProtoMember(2)]
		public string removePlayerId;
	}
}
