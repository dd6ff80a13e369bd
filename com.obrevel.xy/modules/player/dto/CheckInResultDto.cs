/*
 * Holds only whether a check-in request succeeded.
 */
using cn.gecko.broadcast;
using cn.gecko.commons.data;
using cn.gecko.player.data;


namespace com.obrevel.xy.modules.player.dto
{
	public class CheckInResultDto
	{
		public bool success;
	}
}
