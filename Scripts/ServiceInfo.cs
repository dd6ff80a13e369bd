/// <summary>
/// One application server behind the HA gate: id is the address messages are sent to, doc its
/// description.
/// </summary>
public class ServiceInfo
{
	public string id;
	public string doc;

	public ServiceInfo(string id, string doc)
	{
		this.id = id;
		this.doc = doc;
	}
}
