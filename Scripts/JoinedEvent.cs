/// <summary>
/// Raised by HaConnector once the HA gate has accepted the join; listeners take no argument.
/// </summary>
public class JoinedEvent
{
	public const string JOIN = "join";
}
