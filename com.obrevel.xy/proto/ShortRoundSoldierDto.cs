/*
 * Wraps one round's soldiers, each carrying only an id; an empty round decodes to an empty list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.ShortRoundSoldierDto.
	/// </summary>
	[ProtoContract]
	public class ShortRoundSoldierDto
	{
		[ProtoMember(1)]
		public List<ShortSoldierDto> soldiers = new List<ShortSoldierDto>();
	}
}
