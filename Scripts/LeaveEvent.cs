/// <summary>
/// Raised by HaConnector when the HA gate sends the client away; reason is the gate's text.
/// </summary>
public class LeaveEvent
{
	public const string LEAVE = "leave";

	public string reason;

	public LeaveEvent(string reason)
	{
		this.reason = reason;
	}
}
