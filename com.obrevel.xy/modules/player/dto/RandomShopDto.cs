/*
 * Describes a random shop by id, with its refresh countdown and a list of RandomShopItemDto
 * entries.
 */
using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.player.dto
{
	public class RandomShopDto : cn.gecko.broadcast.GeneralResponse
	{
		public int shopId;

		public int refreshRemainTime;

		public System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.RandomShopItemDto> items;
	}
}
