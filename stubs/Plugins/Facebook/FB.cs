// Stand-in for the Facebook SDK's FB class and its FBResult: there is no Facebook service here, so
// the player is never signed in. Init reports ready, Login ends with nobody signed in (the callers
// treat that as a cancel), and PublishInstall reports that nothing was published.
public delegate void InitDelegate();

public delegate void HideUnityDelegate(bool isGameShown);

public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
	public FBResult(string text, string error)
	{
		Text = text;
		Error = error;
	}

	/// <summary>The response body.</summary>
	public string Text { get; private set; }

	/// <summary>The error message, or null when the call did not fail.</summary>
	public string Error { get; private set; }
}

public static class FB
{
	public static bool IsLoggedIn
	{
		get { return false; }
	}

	/// <summary>Empty while nobody is signed in.</summary>
	public static string UserId
	{
		get { return string.Empty; }
	}

	/// <summary>Empty while nobody is signed in.</summary>
	public static string AccessToken
	{
		get { return string.Empty; }
	}

	public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null)
	{
		if (onInitComplete != null)
		{
			onInitComplete();
		}
	}

	/// <summary>Ends at once with no error and nobody signed in.</summary>
	public static void Login(string scope, FacebookDelegate callback)
	{
		if (callback != null)
		{
			callback(new FBResult(string.Empty, null));
		}
	}

	public static void Logout()
	{
	}

	public static void PublishInstall(FacebookDelegate callback)
	{
		if (callback != null)
		{
			callback(new FBResult(string.Empty, "Facebook is not available"));
		}
	}
}
