using cn.gecko.broadcast;
using cn.gecko.broadcast.message;
using cn.gecko.broadcast.net;
using cn.gecko.broadcast.serialize;
using cn.gecko.player.data;

using Sharpen;
using com.obrevel.xy.modules.receive.data;

namespace com.obrevel.xy.modules.receive.dto
{
	/// <summary>
	/// Asks the UI to show an activity by its logic id.
	/// </summary>
	public class ActivityUIShowNotify
	{
		public int logicId;
	}
}
