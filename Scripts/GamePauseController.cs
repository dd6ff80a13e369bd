using UnityEngine;

/// <summary>
/// Pauses the world while the camera moves between scene parts: while paused the world input
/// (joystick) does nothing.
/// </summary>
public class GamePauseController
{
	private static readonly GamePauseController instance = new GamePauseController();

	public static GamePauseController Instance
	{
		get { return instance; }
	}

	private bool _pause = false;

	private GamePauseController()
	{
	}

	public void Pause()
	{
		_pause = true;
	}

	public void Play()
	{
		_pause = false;
	}

	public bool IsPause()
	{
		return _pause;
	}

	/// <summary>Puts the object and all its children on the layer.</summary>
	public static void SetLayer(GameObject go, int layer)
	{
		if (go == null)
		{
			return;
		}
		foreach (Transform t in go.GetComponentsInChildren<Transform>(true))
		{
			t.gameObject.layer = layer;
		}
	}
}
