/// <summary>
/// One message from an application service: serviceId names the sender, message is the body
/// positioned at 0.
/// </summary>
public class MessageEvent
{
	public const string MESSAGE = "message";

	public string serviceId;
	public ProtoByteArray message;

	public MessageEvent(string serviceId, ProtoByteArray message)
	{
		this.serviceId = serviceId;
		this.message = message;
	}
}
