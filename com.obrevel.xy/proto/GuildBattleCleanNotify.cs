using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildBattleCleanNotify.
	/// </summary>
	[ProtoContract]
	public class GuildBattleCleanNotify
	{
	}
}
