/*
 * Carries one player id string in a GeneralResponse.
 */
using cn.gecko.broadcast;
using cn.gecko.commons.data;
using cn.gecko.player.data;


namespace com.obrevel.xy.modules.player.dto
{
	public class PlayerIdDto : cn.gecko.broadcast.GeneralResponse
	{
		public string id;
	}
}
