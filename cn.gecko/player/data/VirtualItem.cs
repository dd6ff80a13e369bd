namespace cn.gecko.player.data
{
	/// <summary>
	/// An item that is credited straight to the player (money, experience ...) and never sits in
	/// the backpack.
	/// </summary>
	public class VirtualItem : GeneralItem
	{
		public VirtualItem()
		{
		}
	}
}
