namespace cn.gecko.broadcast
{
	/// <summary>
	/// The server refused a request: errorCode says why, message is the text to show.
	/// </summary>
	public class ErrorResponse : GeneralResponse
	{
		public int errorCode;
		public int serialCode;
		public string message;

		public ErrorResponse()
		{
		}
	}
}
