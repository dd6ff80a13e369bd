namespace cn.gecko.broadcast
{
	/// <summary>
	/// A request went through and the server has nothing more to return than the serial.
	/// </summary>
	public class SuccessResponse : GeneralResponse
	{
		public SuccessResponse()
		{
		}
	}
}
