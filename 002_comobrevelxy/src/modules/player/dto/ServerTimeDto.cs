using cn.gecko.broadcast;
using cn.gecko.broadcast.message;
using cn.gecko.broadcast.net;
using cn.gecko.broadcast.serialize;
using cn.gecko.player.data;

using Sharpen;

namespace com.obrevel.xy.modules.player.dto
{
	/// <summary>
	/// Server time as a long.
	/// </summary>
	public class ServerTimeDto
	{
		public long time;
	}
}
