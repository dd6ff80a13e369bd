/// <summary>
/// Raised by HaConnector when the connection drops without a close from this side; listeners
/// take no argument.
/// </summary>
public class CloseEvent
{
	public const string CLOSE = "close";
}
