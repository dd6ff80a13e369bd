/*
 * Wraps a list of DressDto entries; SimpleXYPlayerDto holds one of these in its dress field.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;


namespace com.obrevel.xy.modules.player.dto
{
	public class PlayerDressDto : cn.gecko.broadcast.GeneralResponse
	{
		public System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.DressDto> dress;
	}
}
