namespace cn.gecko.player.msg
{
	/// <summary>
	/// Pushed when the number of open backpack slots changes.
	/// </summary>
	public class BackpackCapabillityNotify
	{
		public int oldCapability;
		public int newCapability;

		public BackpackCapabillityNotify()
		{
		}
	}
}
