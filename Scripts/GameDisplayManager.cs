/*
 * One shared instance keeps the chosen level as an int under one PlayerPrefs key, saving on each
 * change.
 */
using UnityEngine;

/// <summary>
/// The display quality the player chose (kept in PlayerPrefs).
/// </summary>
public class GameDisplayManager
{
	public enum DisplayLevel
	{
		LOW = 0,
		MID = 1,
		HIGH = 2,
	}

	private const string KEY = "GameDisplayLevel";

	private static readonly GameDisplayManager instance = new GameDisplayManager();

	public static GameDisplayManager Instance
	{
		get { return instance; }
	}

	private GameDisplayManager()
	{
	}

	public DisplayLevel GetDisplayLevel()
	{
		// Reads HIGH until a level is stored; out-of-range ints cast unchanged.
		return (DisplayLevel)PlayerPrefs.GetInt(KEY, (int)DisplayLevel.HIGH);
	}

	public void SetDisplayLevel(DisplayLevel level)
	{
		PlayerPrefs.SetInt(KEY, (int)level);
		PlayerPrefs.Save();
	}
}
