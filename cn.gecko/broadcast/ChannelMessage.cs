namespace cn.gecko.broadcast
{
	/// <summary>
	/// A text pushed to a channel (world, guild, system ...); channelType names the channel.
	/// </summary>
	public class ChannelMessage
	{
		public string message;
		public int channelType;

		public ChannelMessage()
		{
		}
	}
}
