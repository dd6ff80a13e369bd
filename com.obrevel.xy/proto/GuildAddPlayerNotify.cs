using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildAddPlayerNotify.
	/// </summary>
	[ProtoContract]
	public class GuildAddPlayerNotify
	{
		[ProtoMember(1)]
		public GuildPlayerDto newPlayerDto;
		[ProtoMember(2)]
		public string guildId;
	}
}
