/// <summary>
/// Moves a story npc to x, y, z at moveSpeed units a second (moveActionType 0 runs, 1 walks, 2 only
/// turns to rotateY).
/// </summary>
public class NpcMoveInst : BaseStoryInst
{
	public int npcId;
	public int npcExtendID;
	public float x;
	public float y;
	public float z;
	public float rotateY;
	public float moveSpeed = 1f;
	public int moveActionType;
	public bool isCloseToTerrain;
}
