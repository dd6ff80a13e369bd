namespace cn.gecko.broadcast
{
	/// <summary>
	/// The request action under the name cn.gecko.broadcast.ServiceRequestAction, as some callers
	/// qualify it: the one global ServiceRequestAction does the work.
	/// </summary>
	public class ServiceRequestAction : global::ServiceRequestAction
	{
	}
}
