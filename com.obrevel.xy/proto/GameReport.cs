using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameReport.
	/// The base-class fields travel in parentGameReport, not in this message.
	/// </summary>
	[ProtoContract]
	public class GameReport
	{
		[ProtoMember(1)]
		public GameVideoResult parentGameReport;
		[ProtoMember(2)]
		public List<GameObjectTypedMessage> reports = new List<GameObjectTypedMessage>();
	}
}
