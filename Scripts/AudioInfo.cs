/// <summary>
/// One sound of the sound config: which clip, whether it loops, and its timing in seconds
/// (wait before it starts, how long it plays, fade in and out).
/// </summary>
public class AudioInfo
{
    public int audioType;
    public string audioName;
    public bool isLoop;
    public double delayTime;
    public double stayTime;
    public double fadeInTime;
    public double fadeOutTime;
}
