using cn.gecko.broadcast;
using cn.gecko.broadcast.message;
using cn.gecko.broadcast.net;
using cn.gecko.broadcast.serialize;

using Sharpen;

namespace com.obrevel.xy.modules.player.dto
{
	/// <summary>
	/// Has no fields; only its type carries meaning.
	/// </summary>
	public class FirstDepositDto
	{
	}
}
