using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.treasure.dto.PlayerTreasuresDto.
	/// The base-class fields travel in parentPlayerTreasuresDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerTreasuresDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerTreasuresDto;
		[ProtoMember(2)]
		public List<PlayerTreasureDto> playerTreasures = new List<PlayerTreasureDto>();
	}
}
