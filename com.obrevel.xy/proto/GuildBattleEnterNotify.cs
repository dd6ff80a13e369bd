using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildBattleEnterNotify.
	/// </summary>
	[ProtoContract]
	public class GuildBattleEnterNotify
	{
		[ProtoMember(1)]
		public int remainTime;
	}
}
