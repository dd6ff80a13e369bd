using UnityEngine;

/// <summary>
/// Base of the chat panel's toggle buttons: a click switches the button on or off and
/// OnSwitchChanged reacts (e.g. the channel button opens its pop-up under _parent while on).
/// Set switches it from code.
/// </summary>
public class UIChatBaseHandler : MonoBehaviour
{
    /// <summary>
    /// Where the button's pop-up goes; this object when not set.
    /// </summary>
    public GameObject _parent;

    private bool _checked = false;

    protected virtual void Awake()
    {
        if (_parent == null)
        {
            _parent = gameObject;
        }
    }

    void OnClick()
    {
        Set(!_checked);
    }

    protected void Set(bool checked_)
    {
        if (_checked == checked_)
        {
            return;
        }
        _checked = checked_;
        OnSwitchChanged(checked_);
    }

    protected virtual void OnSwitchChanged(bool checked_)
    {
    }
}
