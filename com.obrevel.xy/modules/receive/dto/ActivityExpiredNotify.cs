/*
 * Names an expired activity by id; the constructor is empty.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;


namespace com.obrevel.xy.modules.receive.dto
{
	public class ActivityExpiredNotify
	{
		public int id;

		public ActivityExpiredNotify()
		{
		}
	}
}
