/// <summary>
/// Plays one story instruction on the story player that runs it: npcs come, go, move and talk,
/// tips and black screens show.
/// </summary>
public class BaseInstPlayer
{
	protected SceneStoryPlayer _storyPlayer;
	/// <summary>
	/// SetStoryPlayer sets this together with the story player, and it must be called before Play.
	/// </summary>
	protected BaseStoryInst _inst;

	public void SetStoryPlayer(SceneStoryPlayer storyPlayer, BaseStoryInst inst)
	{
		_storyPlayer = storyPlayer;
		_inst = inst;
	}

	public virtual void Play()
	{
		// The action is picked by the instruction's runtime type; the first matching branch wins,
		// and a type matching none does nothing.
		if (_inst is NpcAppearInst)
		{
			_storyPlayer.AddNpc(_inst as NpcAppearInst);
		}
		else if (_inst is NpcLocateInst)
		{
			NpcLocateInst locate = _inst as NpcLocateInst;
			StoryNPCInstance npc = _storyPlayer.GetNpc(locate.npcId, locate.npcExtendID);
			// A located npc only takes its properties once its model object exists.
			if (npc != null && npc.npcObj != null)
			{
				npc.InitBaseProperty(locate);
			}
		}
		else if (_inst is NpcMoveInst)
		{
			NpcMoveInst move = _inst as NpcMoveInst;
			StoryNPCInstance npc = _storyPlayer.GetNpc(move.npcId, move.npcExtendID);
			if (npc != null)
			{
				npc.NpcMoveTo(move);
			}
		}
		else if (_inst is NpcDisappearInst)
		{
			NpcDisappearInst disappear = _inst as NpcDisappearInst;
			_storyPlayer.RemoveNpc(disappear.npcId, disappear.npcExtendID);
		}
		else if (_inst is NpcDialogueInst)
		{
			_storyPlayer.PlayNpcDialogue(_inst as NpcDialogueInst);
		}
		else if (_inst is TipsInst)
		{
			_storyPlayer.PlayTips(_inst as TipsInst);
		}
		else if (_inst is BlackScreenInst)
		{
			StoryBlackScreen.Show(_inst as BlackScreenInst);
		}
	}
}
