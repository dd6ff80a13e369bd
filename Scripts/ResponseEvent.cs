/// <summary>
/// The HA gate's reply to a gate-level call; HASocket's handlers take it but read nothing from it.
/// </summary>
public class ResponseEvent
{
}
