using cn.gecko.broadcast;
using cn.gecko.broadcast.message;
using cn.gecko.broadcast.net;
using cn.gecko.broadcast.serialize;
using cn.gecko.coc;
using cn.gecko.commons.data;
using cn.gecko.player.data;

using Sharpen;

namespace com.obrevel.xy.modules.player.dto
{
	/// <summary>
	/// Reply holding a player id.
	/// </summary>
	public class PlayerIdDto : cn.gecko.broadcast.GeneralResponse
	{
		public string id;
	}
}
