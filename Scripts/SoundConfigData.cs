using System.Collections.Generic;

/// <summary>
/// The whole sound config: model sounds by model and effect sounds by effect.
/// </summary>
public class SoundConfigData
{
    public Dictionary<string, AnimationSoundConfigData> modelSounds;
    public Dictionary<string, EffectSoundConfigData> effectSounds;
}
