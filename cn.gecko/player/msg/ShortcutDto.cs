using cn.gecko.broadcast;

namespace cn.gecko.player.msg
{
	/// <summary>
	/// One shortcut the player has set: key is its place, type what it points at, value the id.
	/// </summary>
	public class ShortcutDto : GeneralResponse
	{
		public int key;
		public int type;
		public string value;

		public ShortcutDto()
		{
		}
	}
}
