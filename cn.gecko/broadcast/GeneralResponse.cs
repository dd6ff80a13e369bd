namespace cn.gecko.broadcast
{
	/// <summary>
	/// Base of every reply: serial is the serial of the request it answers. A pushed message that
	/// derives from this class carries serial 0.
	/// </summary>
	public class GeneralResponse
	{
		public int serial;

		public GeneralResponse()
		{
		}
	}
}
