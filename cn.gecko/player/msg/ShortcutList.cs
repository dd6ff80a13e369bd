using System.Collections.Generic;
using cn.gecko.broadcast;

namespace cn.gecko.player.msg
{
	/// <summary>
	/// All shortcuts of the player.
	/// </summary>
	public class ShortcutList : GeneralResponse
	{
		public List<ShortcutDto> shortcuts;

		public ShortcutList()
		{
		}
	}
}
