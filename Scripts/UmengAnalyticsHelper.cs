using System.Collections.Generic;

/// <summary>
/// Game analytics. No analytics service is linked into this client, so events are only counted
/// locally (per event id and label) and nothing is sent.
/// </summary>
public class UmengAnalyticsHelper
{
	private static bool _inited = false;
	private static Dictionary<string, int> _counts = new Dictionary<string, int>();

	public static void onInit()
	{
		_inited = true;
	}

	public static void onResume()
	{
	}

	public static void onEvent(string eventId, string label = null, string value = null)
	{
		if (!_inited)
		{
			return;
		}
		string key = eventId + "|" + label + "|" + value;
		int count;
		_counts.TryGetValue(key, out count);
		_counts[key] = count + 1;
	}

	/// <summary>A payment is recorded only once the game server credited the gold.</summary>
	public static void trackPay(string orderId, int amount)
	{
		onEvent("pay", orderId, amount.ToString());
	}

}
