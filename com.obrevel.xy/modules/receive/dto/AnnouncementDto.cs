/*
 * One announcement with subject, body, signature, remark, and start and end times as longs.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;


namespace com.obrevel.xy.modules.receive.dto
{
	public class AnnouncementDto
	{
		public int id;

		public string subject;

		public string body;

		public string signature;

		public string remark;

		public long startTime;

		public long endTime;
	}
}
