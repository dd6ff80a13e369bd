/// <summary>
/// Holds the one HA configuration that every connector reads: HASocket.connect writes the host
/// and port here and HaConnector.join reads them.
/// </summary>
public class HaApplicationContext
{
	private static HaConfiguration _configuration;

	public static HaConfiguration getConfiguration()
	{
		if (_configuration == null)
		{
			_configuration = new HaDefaultConfiguration();
		}
		return _configuration;
	}
}
