using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideoPlotAction.
	/// The base-class fields travel in parentGameVideoPlotAction, not in this message.
	/// </summary>
	[ProtoContract]
	public class GameVideoPlotAction
	{
		[ProtoMember(1)]
		public int plotId;
		[ProtoMember(2)]
		public GameVideoAction parentGameVideoPlotAction;
	}
}
