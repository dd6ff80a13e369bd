namespace cn.gecko.player.msg
{
	/// <summary>
	/// A slot index and a count, where the item itself is known.
	/// </summary>
	public class ShortPackItemDto
	{
		public int itemIndex;
		public int count;

		public ShortPackItemDto()
		{
		}
	}
}
