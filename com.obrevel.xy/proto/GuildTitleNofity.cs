using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.GuildTitleNofity.
	/// The base-class fields travel in parentGuildTitleNofity, not in this message.
	/// </summary>
	[ProtoContract]
	public class GuildTitleNofity
	{
		[ProtoMember(1)]
		public TitleNotify parentGuildTitleNofity;
		[ProtoMember(2)]
		public string guildId;
		[ProtoMember(3)]
		public string guildName;
		[ProtoMember(4)]
		public int position;
	}
}
