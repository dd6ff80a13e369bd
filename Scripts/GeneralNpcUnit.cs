/// <summary>
/// An npc to talk to (general, function, plot, cycle-mission npcs): reached through Trigger, it
/// opens its dialogue.
/// </summary>
public class GeneralNpcUnit : TriggerNpcUnit
{
	protected override bool NeedTrigger()
	{
		return true;
	}

	public override bool NeedClose()
	{
		return true;
	}

	public override void DoTrigger()
	{
		base.DoTrigger();
		NPCDialogue.ShowDialogue(_npc, _heroPlayer, null);
	}

	protected override void AfterInit()
	{
		AppUtils.GetComponent<NpcNameAndMissionMark>(_unitGameObject).SetNpcData(GetNpc());
	}
}
