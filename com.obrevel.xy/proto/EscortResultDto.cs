using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.escort.dto.EscortResultDto.
	/// The base-class fields travel in parentEscortResultDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class EscortResultDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentEscortResultDto;
		[ProtoMember(2)]
		public bool success;
		[ProtoMember(3)]
		public List<ItemDto> items = new List<ItemDto>();
	}
}
