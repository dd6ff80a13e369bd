using System.Collections.Generic;

/// <summary>
/// The sounds of one model (sourceID), keyed by animation name.
/// </summary>
public class AnimationSoundConfigData
{
    public string sourceID;
    public Dictionary<string, List<AudioInfo>> animationSoundDic;
}
