using UnityEngine;

/// <summary>
/// Bridge to the QQ client SDK. No QQ client is linked into this build and no QQ account is
/// signed in: joining a group or sharing only reports that nobody is signed in.
/// </summary>
public class QQAgent
{
	public static bool IsSignedIn()
	{
		return false;
	}

	public static void JoinQQGroup(string url, string code)
	{
		if (!IsSignedIn())
		{
			Debug.Log("QQAgent: not signed in, cannot join group " + code);
		}
	}

	public static void Share(string title, string summary, string url, string imageURL)
	{
		if (!IsSignedIn())
		{
			Debug.Log("QQAgent: not signed in, share skipped: " + title);
		}
	}
}
