using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.RandomShopDto.
	/// The base-class fields travel in parentRandomShopDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class RandomShopDto
	{
		[ProtoMember(1)]
		public int shopId;
		[ProtoMember(2)]
		public int refreshRemainTime;
		[ProtoMember(3)]
		public List<RandomShopItemDto> items = new List<RandomShopItemDto>();
		[ProtoMember(4)]
		public GeneralResponse parentRandomShopDto;
	}
}
