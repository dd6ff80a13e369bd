using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.BossActivityPlayerGameReport.
	/// The base-class fields travel in parentBossActivityPlayerGameReport, not in this message.
	/// </summary>
	[ProtoContract]
	public class BossActivityPlayerGameReport
	{
		[ProtoMember(1)]
		public PlayerGameReport parentBossActivityPlayerGameReport;
		[ProtoMember(2)]
		public int damage;
		[ProtoMember(3)]
		public List<BuffDto> buffs = new List<BuffDto>();
	}
}
