using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildBattleEndNotify.
	/// </summary>
	[ProtoContract]
	public class GuildBattleEndNotify
	{
	}
}
