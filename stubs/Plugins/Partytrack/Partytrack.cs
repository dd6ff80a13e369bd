// Stand-in for the Partytrack install-tracking SDK: there is no tracking service here, so start
// only records the app it was started for and sends nothing.
public static class Partytrack
{
	public static int AppId { get; private set; }

	public static void start(int appId, string appKey)
	{
		AppId = appId;
	}
}
