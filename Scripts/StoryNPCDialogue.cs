using UnityEngine;

/// <summary>
/// The dialogue window of a scene story: the speaker's name and the line. A line with a time closes
/// by itself after that many seconds; a line without one waits for a click (OnClick). Either way
/// the finish callback runs once the window closes.
/// </summary>
public class StoryNPCDialogue : MonoBehaviour
{
	public delegate void DialogueFinishFunc();

	private static string NAME = "Prefabs/window/StoryNPCDialogue";

	public static StoryNPCDialogue dialogue;

	public UILabel nameLabel;
	public UILabel msgLabel;
	/// <summary>Shown on the last line of a run of dialogue.</summary>
	public GameObject endMark;
	/// <summary>The frame, left out in movie mode (the movie bars frame the line instead).</summary>
	public GameObject frame;

	private DialogueFinishFunc _finishFunc;

	public static void ShowDialogue(NpcDialogueInst inst, DialogueFinishFunc finishFunc, bool isLast, bool movieMode)
	{
		GameObject obj = ModuleManager.Instance.OpenModule(NAME, -88);
		dialogue = obj.GetComponentInChildren<StoryNPCDialogue>();
		if (dialogue == null)
		{
			dialogue = obj.AddComponent<StoryNPCDialogue>();
		}
		dialogue.Show(inst, finishFunc, isLast, movieMode);
	}

	public static void DestroyIt()
	{
		if (dialogue != null)
		{
			dialogue.CancelInvoke("OnClick");
			dialogue._finishFunc = null;
			ModuleManager.Instance.CloseModule(NAME);
			dialogue = null;
		}
	}

	public void Show(NpcDialogueInst inst, DialogueFinishFunc finishFunc, bool isLast, bool movieMode)
	{
		CancelInvoke("OnClick");
		_finishFunc = finishFunc;
		if (nameLabel != null)
		{
			nameLabel.text = SpeakerName(inst.npcId);
		}
		if (msgLabel != null)
		{
			msgLabel.text = SceneStoryPlayer.HandlerTalkMsg(inst.msg);
		}
		if (endMark != null)
		{
			endMark.SetActive(isLast);
		}
		if (frame != null)
		{
			frame.SetActive(!movieMode);
		}
		if (inst.time > 0f)
		{
			Invoke("OnClick", inst.time);
		}
	}

	/// <summary>npc 1 is the player's own character.</summary>
	private static string SpeakerName(int npcId)
	{
		if (npcId == 1)
		{
			return PlayerModel.Instance.GetPlayer().nickname;
		}
		com.obrevel.xy.modules.scene.data.Npc npc = DataCache.getDtoByCls<com.obrevel.xy.modules.scene.data.Npc>(npcId);
		return npc == null ? string.Empty : npc.name;
	}

	/// <summary>The window closes before the callback, so the callback may show the next line.</summary>
	public void OnClick()
	{
		CancelInvoke("OnClick");
		DialogueFinishFunc finish = _finishFunc;
		_finishFunc = null;
		ModuleManager.Instance.CloseModule(NAME);
		if (dialogue == this)
		{
			dialogue = null;
		}
		if (finish != null)
		{
			finish();
		}
	}
}
