// Stand-in for the QQ SDK's bridge: there is no QQ client here and nobody is signed in to QQ,
// so joining a group and sharing do nothing and report that through the log.
using UnityEngine;

public static class QQAgent
{
	public static void JoinQQGroup(string url, string code)
	{
		Debug.Log("QQ is not available: group " + code + " not joined");
	}

	public static void Share(string title, string summary, string url, string imageUrl)
	{
		Debug.Log("QQ is not available: \"" + title + "\" not shared");
	}
}
