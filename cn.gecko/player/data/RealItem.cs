namespace cn.gecko.player.data
{
	/// <summary>
	/// An item that sits in the backpack: up to maxOverlay of it share one slot. Prices are in
	/// copper; a negative salePrice means it cannot be sold. applyTime is in minutes.
	/// </summary>
	public class RealItem : GeneralItem
	{
		public int itemType;
		public int maxOverlay;
		public int bindType;
		public int buyPrice;
		public int salePrice;
		public int applyTime;

		public RealItem()
		{
		}
	}
}
