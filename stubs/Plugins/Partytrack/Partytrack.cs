// Stand-in for the Partytrack install-tracking SDK: there is no tracking service here, so start
// sends nothing.
public static class Partytrack
{
	public static void start(int appId, string appKey)
	{
	}
}
