/*
 * A talent list entry that shows a text label and, when activated, reports its talent id and
 * checked state to the handler set through OnTalentItemActive.
 */
using UnityEngine;

public class TalentItem : MonoBehaviour
{
    public delegate void TalentItemActiveHandler(int talentId_,bool checked_);

    public UILabel _label;
    private int _talentId;
    private TalentItemActiveHandler _onTalentItemActive;

    public TalentItemActiveHandler OnTalentItemActive
    {
        set { _onTalentItemActive = value; }
    }

    public int talentId
    {
        get { return _talentId; }
        set { _talentId = value; }
    }

    public void setContent(string text)
    {
        _label.text = text;

    }

    void OnItemActive(bool checked_)
    {
        // With no handler set, activation is ignored.
        if (_onTalentItemActive != null)
        {
            _onTalentItemActive(_talentId, checked_);
        }
    }
}
