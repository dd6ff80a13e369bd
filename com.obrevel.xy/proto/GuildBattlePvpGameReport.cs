using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GuildBattlePvpGameReport.
	/// The base-class fields travel in parentGuildBattlePvpGameReport, not in this message.
	/// </summary>
	[ProtoContract]
	public class GuildBattlePvpGameReport
	{
		[ProtoMember(1)]
		public PlayerGameReport parentGuildBattlePvpGameReport;
	}
}
