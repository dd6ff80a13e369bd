/*
 * A single AudioManager, created on first use, holds at most one music and a list of sounds.
 * Update advances each of them by the frame time at the matching volume. It drops every sound
 * whose Tick returns false, and calls the music's finish callback once when the music ends. Effect
 * and animation sounds turn each configured AudioInfo into an AudioOption and go through
 * PlaySound. The sound config is read only on the first lookup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the background music and the sounds. Effect and animation sounds are looked up in the
/// sound configuration (ConfigFiles/SoundConfig); volumes apply to every playing sound.
/// </summary>
public class AudioManager : MonoBehaviour
{
	private const string SOUND_CONFIG_PATH = "ConfigFiles/SoundConfig";

	private static AudioManager _instance;

	public static AudioManager Instance
	{
		get
		{
			// The object is created on first access and kept across scene loads; only this getter
			// sets _instance.
			if (_instance == null)
			{
				GameObject go = new GameObject("AudioManager");
				DontDestroyOnLoad(go);
				_instance = go.AddComponent<AudioManager>();
			}
			return _instance;
		}
	}

	public float MusicVolume = 1f;
	public float SoundVolume = 1f;

	private AudioObject _music;
	private Action _onMusicFinish;
	private List<AudioObject> _sounds = new List<AudioObject>();
	private SoundConfigData _config;

	private SoundConfigData Config
	{
		get
		{
			if (_config == null)
			{
				TextAsset text = ResourceLoader.Load(SOUND_CONFIG_PATH, "txt", false) as TextAsset;
				// Without the config file the data stays empty, so every effect falls back to
				// being played as a path.
				_config = text != null ? Utility.DeserializeToConfigData(text.text) : new SoundConfigData();
			}
			return _config;
		}
	}

	/// <summary>Plays a music; with onFinish it plays once and then calls back, else it loops.</summary>
	public void PlayMusic(string path, Action onFinish)
	{
		// Dropping the previous music with its callback means replaced music never calls back.
		StopMusic();
		AudioOption option = new AudioOption();
		option.isLoop = onFinish == null;
		_music = new AudioObject(path, option, true);
		_onMusicFinish = onFinish;
	}

	public void StopMusic()
	{
		_music = null;
		_onMusicFinish = null;
	}

	public void PlaySound(string path, AudioOption option = null)
	{
		if (string.IsNullOrEmpty(path))
		{
			return;
		}
		// A looping sound already playing under the same path is not added twice; non-looping
		// copies may overlap, and a null option skips the check.
		if (option != null && option.isLoop && _sounds.Exists(s => s.path == path && s.option.isLoop))
		{
			return;
		}
		_sounds.Add(new AudioObject(path, option, false));
	}

	public void StopSound(string path)
	{
		_sounds.RemoveAll(s => s.path == path);
	}

	public void StopAllLoopSound()
	{
		_sounds.RemoveAll(s => s.option.isLoop);
	}

	private void PlayAudioInfos(List<AudioInfo> infos)
	{
		if (infos == null)
		{
			return;
		}
		foreach (AudioInfo info in infos)
		{
			AudioOption option = new AudioOption();
			option.isLoop = info.isLoop;
			// Config times are doubles in seconds and are narrowed to float.
			option.delayTime = (float)info.delayTime;
			option.stayTime = (float)info.stayTime;
			option.fadeInTime = (float)info.fadeInTime;
			option.fadeOutTime = (float)info.fadeOutTime;
			PlaySound(info.audioName, option);
		}
	}

	/// <summary>The configured sounds of an effect; an effect without configuration is played as a path.</summary>
	public void PlayEffectSound(string effectName)
	{
		EffectSoundConfigData data;
		if (Config.effectSounds != null && Config.effectSounds.TryGetValue(effectName, out data))
		{
			PlayAudioInfos(data.audioInfoList);
		}
		else
		{
			PlaySound(effectName);
		}
	}

	/// <summary>The configured sounds of a model's animation.</summary>
	public void PlayAnimationSound(string modelName, string actionName)
	{
		AnimationSoundConfigData data;
		List<AudioInfo> infos;
		if (Config.modelSounds != null && Config.modelSounds.TryGetValue(modelName, out data)
			&& data.animationSoundDic != null && data.animationSoundDic.TryGetValue(actionName, out infos))
		{
			PlayAudioInfos(infos);
		}
	}

	void Update()
	{
		float delta = Time.deltaTime;
		if (_music != null && !_music.Tick(delta, MusicVolume))
		{
			// The callback is copied and the fields cleared before calling it, so a PlayMusic made
			// inside onFinish keeps its new music and callback.
			Action onFinish = _onMusicFinish;
			_music = null;
			_onMusicFinish = null;
			if (onFinish != null)
			{
				onFinish();
			}
		}
		// For example, a sound with delayTime 1 and stayTime 2 stays silent for one second and
		// then plays for two. Its Tick returns false after three seconds, and it is removed here.
		_sounds.RemoveAll(s => !s.Tick(delta, SoundVolume));
	}
}
