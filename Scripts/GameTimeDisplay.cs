using System.Collections.Generic;
using System.Diagnostics;

/// <summary>
/// Measures how long the start-up stages take (BeginTime ... EndTime) and logs the result.
/// </summary>
public class GameTimeDisplay
{
	public enum GameTimeType
	{
		STATIC_DATA_TIME_TYPE,
	}

	private static Dictionary<GameTimeType, Stopwatch> _watches = new Dictionary<GameTimeType, Stopwatch>();

	public static void BeginTime(GameTimeType type)
	{
		_watches[type] = Stopwatch.StartNew();
	}

	public static void EndTime(GameTimeType type)
	{
		Stopwatch watch;
		if (_watches.TryGetValue(type, out watch))
		{
			watch.Stop();
			_watches.Remove(type);
			GameDebuger.Log(type + " " + watch.ElapsedMilliseconds + "ms", true);
		}
	}
}
