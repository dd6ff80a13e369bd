/*
 * Protobuf-net wire shape with a player id, one nested ShortRoundSoldierDto in first, and a
 * repeated list of them in benchs.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.ShortContingentDto.
	/// </summary>
	[ProtoContract]
	public class ShortContingentDto
	{
		[ProtoMember(1)]
		public string playerId;
		[ProtoMember(2)]
		public ShortRoundSoldierDto first;
		[ProtoMember(3)]
		public List<ShortRoundSoldierDto> benchs = new List<ShortRoundSoldierDto>();
	}
}
