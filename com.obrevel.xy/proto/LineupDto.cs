using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.LineupDto.
	/// The base-class fields travel in parentLineupDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class LineupDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentLineupDto;
		[ProtoMember(2)]
		public List<LineupPetDto> first = new List<LineupPetDto>();
		[ProtoMember(3)]
		public List<LineupPetDto> bench = new List<LineupPetDto>();
	}
}
