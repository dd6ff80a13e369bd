using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildHolyTreeMatureNotify.
	/// </summary>
	[ProtoContract]
	public class GuildHolyTreeMatureNotify
	{
		[ProtoMember(1)]
		public string guildId;
		[ProtoMember(2)]
		public int addFruitCount;
	}
}
