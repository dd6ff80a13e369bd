/*
 * Protocol-buffer message of five fields with tags 1 to 5; items starts as an empty list, which
 * the goods converter's fillInto relies on when it appends.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.goods.dto.PlayerGoodsDto.
	/// </summary>
	[ProtoContract]
	public class PlayerGoodsDto
	{
		[ProtoMember(1)]
		public string id;
		[ProtoMember(2)]
		public int receiveStatus;
		[ProtoMember(3)]
		public List<ItemDto> items = new List<ItemDto>();
		[ProtoMember(4)]
		public long remainTime;
		[ProtoMember(5)]
		public int goodsId;
	}
}
