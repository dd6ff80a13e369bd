/*
 * Reports a login queue state as a token together with the waitCd and waitCount values.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;


namespace com.obrevel.xy.modules.player.dto
{
	public class LoginQueuePlayerDto : cn.gecko.broadcast.GeneralResponse
	{
		public string token;

		public int waitCd;

		public int waitCount;
	}
}
