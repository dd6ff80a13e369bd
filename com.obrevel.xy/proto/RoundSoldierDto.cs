using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.RoundSoldierDto.
	/// </summary>
	[ProtoContract]
	public class RoundSoldierDto
	{
		[ProtoMember(1)]
		public List<SoldierDto> soldiers = new List<SoldierDto>();
	}
}
