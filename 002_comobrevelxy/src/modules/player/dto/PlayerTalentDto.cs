using cn.gecko.broadcast;
using cn.gecko.broadcast.message;
using cn.gecko.broadcast.net;
using cn.gecko.broadcast.serialize;
using cn.gecko.player.data;

using Sharpen;

namespace com.obrevel.xy.modules.player.dto
{
	/// <summary>
	/// Talent list; count is sent separately from the list length.
	/// </summary>
	public class PlayerTalentDto : cn.gecko.broadcast.GeneralResponse
	{
		public int count;

		public System.Collections.Generic.List<com.obrevel.xy.modules.player.dto.PlayerTalentBodyDto> talents;
	}
}
