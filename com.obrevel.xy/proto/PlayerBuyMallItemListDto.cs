using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.PlayerBuyMallItemListDto.
	/// The base-class fields travel in parentPlayerBuyMallItemListDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerBuyMallItemListDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerBuyMallItemListDto;
		[ProtoMember(2)]
		public List<PlayerBuyMallItemDto> items = new List<PlayerBuyMallItemDto>();
	}
}
