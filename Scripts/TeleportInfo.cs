/// <summary>
/// One exit of a maze teleport in the map file (NpcConfigInfo.mazeTeleportInfoList): the scene it
/// leads to and where the hero lands there.
/// </summary>
public class TeleportInfo
{
	public int toSceneId;
	public float toX;
	public float toY;
}
