/// <summary>Gives the player of a story instruction; null for an instruction nothing plays.</summary>
public class InstPlayerFactory
{
	public static BaseInstPlayer CreateInstPlayer(BaseStoryInst inst)
	{
		if (inst is NpcLocateInst || inst is NpcMoveInst || inst is NpcDisappearInst
			|| inst is NpcDialogueInst || inst is TipsInst || inst is BlackScreenInst)
		{
			return new BaseInstPlayer();
		}
		GameDebuger.Log("No player for story instruction " + (inst == null ? "null" : inst.GetType().Name), true);
		return null;
	}
}
