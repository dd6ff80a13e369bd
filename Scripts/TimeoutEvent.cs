/// <summary>
/// Raised by HaConnector when the HA gate cannot be reached within the connect timeout; listeners
/// take no argument.
/// </summary>
public class TimeoutEvent
{
	public const string TIMEOUT = "timeout";
}
