/*
 * Carries a single long server time value.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;


namespace com.obrevel.xy.modules.player.dto
{
	public class ServerTimeDto
	{
		public long time;
	}
}
