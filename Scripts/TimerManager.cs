using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Named timers: GetTimer gives the timer of that name, making it on first use (on its own object
/// that survives scene loads); RemoveTimer stops it and destroys its object.
/// </summary>
public class TimerManager
{
	private static Dictionary<string, MonoTimer> _timers = new Dictionary<string, MonoTimer>();

	public static MonoTimer GetTimer(string name)
	{
		MonoTimer timer;
		if (_timers.TryGetValue(name, out timer) && timer != null)
		{
			return timer;
		}
		GameObject go = new GameObject(name);
		Object.DontDestroyOnLoad(go);
		timer = go.AddComponent<MonoTimer>();
		_timers[name] = timer;
		return timer;
	}

	public static void RemoveTimer(MonoTimer timer)
	{
		if (timer == null)
		{
			return;
		}
		timer.Stop();
		_timers.Remove(timer.gameObject.name);
		Object.Destroy(timer.gameObject);
	}
}
