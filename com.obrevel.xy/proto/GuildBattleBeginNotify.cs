using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.GuildBattleBeginNotify.
	/// </summary>
	[ProtoContract]
	public class GuildBattleBeginNotify
	{
		[ProtoMember(1)]
		public int remainTime;
	}
}
