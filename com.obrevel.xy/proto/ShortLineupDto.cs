/*
 * Protobuf-net wire shape holding two repeated lists of ShortLineupPetDto messages, first and
 * bench, each starting empty under its own tag.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.ShortLineupDto.
	/// </summary>
	[ProtoContract]
	public class ShortLineupDto
	{
		[ProtoMember(1)]
		public List<ShortLineupPetDto> first = new List<ShortLineupPetDto>();
		[ProtoMember(2)]
		public List<ShortLineupPetDto> bench = new List<ShortLineupPetDto>();
	}
}
