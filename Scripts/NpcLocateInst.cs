/// <summary>Puts a story npc (npcId 1 is the player's own character) at x, y, z facing rotateY.</summary>
public class NpcLocateInst : BaseStoryInst
{
	public int npcId;
	/// <summary>Tells apart several copies of one npc in the same story.</summary>
	public int npcExtendID;
	public float x;
	public float y;
	public float z;
	public float rotateY;
}
