using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.PlayerTalentDto.
	/// The base-class fields travel in parentPlayerTalentDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerTalentDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerTalentDto;
		[ProtoMember(2)]
		public int count;
		[ProtoMember(3)]
		public List<PlayerTalentBodyDto> talents = new List<PlayerTalentBodyDto>();
	}
}
