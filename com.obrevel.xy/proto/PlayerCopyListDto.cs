using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.copy.dto.PlayerCopyListDto.
	/// The base-class fields travel in parentPlayerCopyListDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerCopyListDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerCopyListDto;
		[ProtoMember(2)]
		public int keepCopyId;
		[ProtoMember(3)]
		public List<PlayerSimpleCopyDto> copys = new List<PlayerSimpleCopyDto>();
	}
}
