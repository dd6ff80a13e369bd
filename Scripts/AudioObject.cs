using UnityEngine;

/// <summary>
/// One sound being played by AudioManager: its clip path, options, volume and how long it has
/// played. The volume follows the fades; the sound ends after its stay time unless it loops
/// without one.
/// </summary>
public class AudioObject
{
	public string path;
	public AudioOption option;
	public AudioClip clip;
	public float time = 0f;
	public float volume = 0f;
	public bool isMusic = false;
	public bool stopped = false;

	public AudioObject(string path, AudioOption option, bool isMusic)
	{
		this.path = path;
		this.option = option ?? new AudioOption();
		this.isMusic = isMusic;
		this.clip = ResourceLoader.Load(path, "ogg", true) as AudioClip;
	}

	private float Length
	{
		get
		{
			if (option.stayTime > 0f)
			{
				return option.stayTime;
			}
			if (option.isLoop)
			{
				return float.MaxValue;
			}
			return clip != null ? clip.length : 0f;
		}
	}

	/// <summary>Advances the sound; false once it has ended.</summary>
	public bool Tick(float deltaTime, float masterVolume)
	{
		if (stopped)
		{
			return false;
		}
		time += deltaTime;
		float playTime = time - option.delayTime;
		if (playTime < 0f)
		{
			volume = 0f;
			return true;
		}
		if (playTime >= Length)
		{
			stopped = true;
			volume = 0f;
			return false;
		}
		float fade = 1f;
		if (option.fadeInTime > 0f)
		{
			fade = Mathf.Min(fade, playTime / option.fadeInTime);
		}
		if (option.fadeOutTime > 0f && Length != float.MaxValue)
		{
			fade = Mathf.Min(fade, (Length - playTime) / option.fadeOutTime);
		}
		volume = Mathf.Clamp01(fade) * masterVolume;
		return true;
	}
}
