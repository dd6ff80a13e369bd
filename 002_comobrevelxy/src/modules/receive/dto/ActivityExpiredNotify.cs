using cn.gecko.broadcast;
using cn.gecko.broadcast.message;
using cn.gecko.broadcast.net;
using cn.gecko.broadcast.serialize;
using cn.gecko.player.data;

using Sharpen;

namespace com.obrevel.xy.modules.receive.dto
{
	/// <summary>
	/// Expiry notice for the activity with this id.
	/// </summary>
	public class ActivityExpiredNotify
	{
		public int id;

		public ActivityExpiredNotify()
		{
		}
	}
}
