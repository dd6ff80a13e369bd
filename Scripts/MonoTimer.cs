using UnityEngine;

/// <summary>
/// Repeating timer driven by the frame loop: once played, calls its handlers every interval
/// seconds until stopped. Made and removed through TimerManager.
/// </summary>
public class MonoTimer : MonoBehaviour
{
	public delegate void MonoTimeEventHandler();

	private MonoTimeEventHandler _handler;
	private float _interval = 1f;
	private float _elapsed = 0f;
	private bool _playing = false;

	public bool isPlaying
	{
		get { return _playing; }
	}

	/// <summary>Sets the interval and makes handler the only handler.</summary>
	public void Setup(float interval, MonoTimeEventHandler handler)
	{
		_interval = interval;
		_handler = handler;
		_elapsed = 0f;
	}

	/// <summary>Sets the interval and adds handler to the handlers (once).</summary>
	public void Setup2Time(float interval, MonoTimeEventHandler handler)
	{
		_interval = interval;
		_handler -= handler;
		_handler += handler;
		_elapsed = 0f;
	}

	public void RemoveHandler(MonoTimeEventHandler handler)
	{
		_handler -= handler;
	}

	public void Play()
	{
		_playing = true;
	}

	public void Stop()
	{
		_playing = false;
		_elapsed = 0f;
	}

	void Update()
	{
		if (!_playing || _interval <= 0f)
		{
			return;
		}
		_elapsed += Time.deltaTime;
		while (_playing && _elapsed >= _interval)
		{
			_elapsed -= _interval;
			if (_handler != null)
			{
				_handler();
			}
		}
	}
}
