/*
 * A modal tip window that shows a title and processed message text. The story stays paused until
 * the player closes it, and closing fires the stored callback once.
 */
using UnityEngine;

public class StoryTipWindow : MonoBehaviour 
{
	// callback
	public delegate void DialogueFinishFunc();

    private static string NAME = "Prefabs/window/StoryTipWindow";

	private DialogueFinishFunc _dialogueFinishFunc;
	
	public UILabel titleLabel;
	
	public UILabel contentLabel;

    public UIScrollBar scrollBar;
	
	public static void ShowTip(TipsInst inst, DialogueFinishFunc dialogueFinishFunc)
	{
        GameObject obj = ModuleManager.Instance.OpenModule(NAME, -89);
        StoryTipWindow window = obj.GetComponentInChildren<StoryTipWindow>();
        window.Show(inst, dialogueFinishFunc);
	}

    /// <summary>
    /// The scroll bar is reset after a short Invoke delay rather than at once.
    /// </summary>
    public void Show(TipsInst inst, DialogueFinishFunc dialogueFinishFunc)
    {
        titleLabel.text = inst.title ;

        contentLabel.text = SceneStoryPlayer.HandlerTalkMsg(inst.msg) ;

        Invoke("ResetScrollBar", 0.01f);
		
		_dialogueFinishFunc = dialogueFinishFunc;
    }

    private void ResetScrollBar()
    {
        scrollBar.scrollValue = 0;
    }
	
	/// <summary>
	/// The module is closed before the callback, so code in the callback sees the window already
	/// gone.
	/// </summary>
	public void OnCloseButton()
	{
        ModuleManager.Instance.CloseModule(NAME);
		
		if (_dialogueFinishFunc != null)
		{
			_dialogueFinishFunc();
			_dialogueFinishFunc = null;
		}
	}
}
