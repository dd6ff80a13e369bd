using System.Collections;

/// <summary>
/// The HA gate's answer to queryServices: services holds one ServiceInfo per application server.
/// </summary>
public class ServiceEvent
{
	public const string SERVICES = "services";

	public ArrayList services;

	public ServiceEvent(ArrayList services)
	{
		this.services = services;
	}
}
