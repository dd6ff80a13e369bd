/// <summary>
/// A line of dialogue said by a story npc. time is how many seconds it stays; 0 holds the story
/// until the player clicks on.
/// </summary>
public class NpcDialogueInst : BaseStoryInst
{
	public int npcId;
	public int npcExtendID;
	public string msg;
	public float time;
}
