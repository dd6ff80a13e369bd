/*
 * Shows a single chat record in a label and clears it once a named cooldown in CoolDownManager
 * runs out. Each call to SetLatestMessage pushes the record to the label, resets the scroll bar
 * and starts or restarts that cooldown, so every new message gets the full wait. When the cooldown
 * finishes, the record is dropped and onMessageBoardEmpty is raised. Enabling or disabling the
 * component resumes or pauses the cooldown, and ClearAllLatestMessage cancels it.
 */
using UnityEngine;

public class UILatestMessageBoard : MonoBehaviour
{
    public const string ChatLatestCoolDown = "ChatLatest_CoolDown";

    public UIChatLabel label;
    public UIScrollBar scrollBar;

    public OnMessageBoardEmpty onMessageBoardEmpty;

    public delegate void OnMessageBoardEmpty();

    private ChatRecord mCurrent;

    public void SetLatestMessage(ChatRecord chatRecord_)
    {
        mCurrent = chatRecord_;
        UpdateInfo();
    }

    void OnEnable()
    {
        CoolDownManager.Instance.ResumeCoolDown(ChatLatestCoolDown);
    }

    void OnDisable()
    {
        CoolDownManager.Instance.PauseCoolDown(ChatLatestCoolDown);
    }

    public void ClearAllLatestMessage()
    {
        mCurrent = null;
        label.chatRecord = null;
        scrollBar.scrollValue = 0;

        CoolDownManager.Instance.CancelCoolDown(ChatLatestCoolDown);
    }

    void UpdateInfo()
    {
        if (mCurrent == null)
        {
            return;
        }

        label.chatRecord = mCurrent;
        label.ForceUpdate();
        scrollBar.scrollValue = 0;

        // check existence
        if (CoolDownManager.Instance.SetupCoolDown(
            ChatLatestCoolDown,
            10000,
            null,
            OnCoolDownFinished
            ) == false)
        {
            // A false result from SetupCoolDown is treated as the cooldown already existing, so
            // its time is reset to the same 10000 instead of a second cooldown being added.
            CoolDownManager.Instance.ResetCoolDownTime(ChatLatestCoolDown, 10000);
        }
    }

    void OnCoolDownFinished()
    {
        mCurrent = null;
        label.chatRecord = null;

        if (onMessageBoardEmpty != null)
        {
            onMessageBoardEmpty();
        }
    }
}
