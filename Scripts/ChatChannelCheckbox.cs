/*
 * Styles a checkbox for one chat channel and reports its changes. OnChannelChanged receives the
 * checked state, swaps the visible sprite and the label's outline color, then passes _channelIndex
 * and the state to onChannelChange.
 */
using UnityEngine;

public class ChatChannelCheckbox : MonoBehaviour
{
    public delegate void OnChannelChange(int channelIndex, bool checked_);

    public UISprite _uncheckSprite;
    public UISprite _checkedSprite;
    public UILabel _label;

    public int _channelIndex;
    public OnChannelChange onChannelChange;

    public void SetStartCheck(bool startChecked_)
    {
        UICheckbox cb = GetComponent<UICheckbox>();
        // Only sets the UICheckbox's startsChecked flag; it does not call ChangeStatus.
        cb.startsChecked = startChecked_;
    }

    private void OnChannelChanged(bool checked_)
    {
        ChangeStatus(checked_);

        if (null != onChannelChange)
        {
            onChannelChange(_channelIndex, checked_);
        }
    }

    private void ChangeStatus(bool checked_)
    {
        _uncheckSprite.alpha = checked_ ? 0 : 1;
        // Checked uses a darker outline, RGB (35,17,17) against (55,45,45) on the 0–255 scale.
        _label.effectColor = checked_ ? new Color(35f / 255, 17f / 255, 17f / 255) : new Color(55f / 255, 45f / 255, 45f / 255);
        _checkedSprite.alpha = checked_ ? 1 : 0;
    }
}
