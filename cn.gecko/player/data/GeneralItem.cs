namespace cn.gecko.player.data
{
	/// <summary>
	/// Static data of any item. ignoreCapacity: the item takes no backpack slot.
	/// </summary>
	public class GeneralItem
	{
		public int id;
		public string name;
		public string icon;
		public string description;
		public bool ignoreCapacity;

		public GeneralItem()
		{
		}
	}
}
