/*
 * Wraps a list of PlayerBuyMallItemDto entries; the list is null unless it is assigned.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;


namespace com.obrevel.xy.modules.player.dto
{
	public class PlayerBuyMallItemListDto : cn.gecko.broadcast.GeneralResponse
	{
		public System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.PlayerBuyMallItemDto> items;
	}
}
