/*
 * Random shop response with the shop id, the time left until the next refresh and the shop's
 * items. Conversion rebuilds the item list element by element.
 */
using System.Collections.Generic;
using ProtoBuf;
using com.obrevel.xy.proto;
using com.obrevel.xy.modules.player.data.tip;
namespace com.obrevel.xy.modules.player.dto
{
	/// <summary>
	/// 随机商店响应模型！
	/// </summary>
	public class RandomShopDto:GeneralResponse
	{
		public int shopId { get; set; }		public int refreshRemainTime { get; set; }		public List<RandomShopItemDto> items { get; set; }	}
}
