/// <summary>Takes a story npc off stage.</summary>
public class NpcDisappearInst : BaseStoryInst
{
	public int npcId;
	public int npcExtendID;
}
