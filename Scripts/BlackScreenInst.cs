/// <summary>
/// A black screen: fades in over inTime seconds to alpha, stays stayTime seconds with msg, fades out
/// over outTIme. color is 0xRRGGBB.
/// </summary>
public class BlackScreenInst : BaseStoryInst
{
	public uint color;
	public float alpha = 1f;
	public int inTime;
	public int stayTime;
	public int outTIme;
	public string msg;
}
