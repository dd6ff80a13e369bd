using System.Collections.Generic;

/// <summary>
/// The sounds an effect plays, by the effect's name.
/// </summary>
public class EffectSoundConfigData
{
    public string effect;
    public List<AudioInfo> audioInfoList;
}
