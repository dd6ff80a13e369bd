using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.CrossPlayerGameReport.
	/// The base-class fields travel in parentCrossPlayerGameReport, not in this message.
	/// </summary>
	[ProtoContract]
	public class CrossPlayerGameReport
	{
		[ProtoMember(1)]
		public PlayerGameReport parentCrossPlayerGameReport;
	}
}
