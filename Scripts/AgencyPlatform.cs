/// <summary>
/// Client modes the build can run in (Version.ClientMode): a normal release, a test client that
/// may pick its server, and a GM test client.
/// </summary>
public class AgencyPlatform
{
	public const int ClientMode_release = 0;
	public const int ClientMode_test = 1;
	public const int ClientMode_gmtest = 2;
}
