using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.DrawResult.
	/// The base-class fields travel in parentDrawResult, not in this message.
	/// </summary>
	[ProtoContract]
	public class DrawResult
	{
		[ProtoMember(1)]
		public GameVideoResult parentDrawResult;
		[ProtoMember(2)]
		public List<ItemDto> items = new List<ItemDto>();
	}
}
