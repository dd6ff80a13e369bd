/*
 * Holds count and a list of PlayerTalentBodyDto; count is a separate field and is not computed
 * from the list.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;


namespace com.obrevel.xy.modules.player.dto
{
	public class PlayerTalentDto : cn.gecko.broadcast.GeneralResponse
	{
		public int count;

		public System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.PlayerTalentBodyDto> talents;
	}
}
