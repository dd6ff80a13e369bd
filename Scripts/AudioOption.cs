/// <summary>
/// How a sound is played: looping, how long it lasts at most (seconds, 0 = the clip's length) and
/// its fade times.
/// </summary>
public class AudioOption
{
	public bool isLoop = false;
	public float stayTime = 0f;
	public float fadeInTime = 0f;
	public float fadeOutTime = 0f;
	public float delayTime = 0f;
}
