/// <summary>
/// Build information of this client: the version number compared with the server's update
/// check, the client mode and the distribution channel.
/// </summary>
public class Version
{
	/// <summary>Build number; the update check offers a new package when the server's is higher.</summary>
	public static int ver = 1;

	public static string GameVersion = "2.12.1";

	public static bool Release = true;

	/// <summary>This build has no channel SDK, so it is a test client: the player types the account on the login screen.</summary>
	public static int ClientMode = AgencyPlatform.ClientMode_test;

	/// <summary>Whether this build sells gold in-app (shows the recharge prompts).</summary>
	public static bool IsInAppPurchase = true;

	/// <summary>Distribution channel the package was built for.</summary>
	public static string ComeFrom = "default";

	public static string GetComeFrom()
	{
		return ComeFrom;
	}
}
