/*
 * Names an expired announcement by id; the constructor is empty.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;


namespace com.obrevel.xy.modules.receive.dto
{
	public class AnnouncementExpiredNotify
	{
		public int id;

		public AnnouncementExpiredNotify()
		{
		}
	}
}
