/*
 * Base for NGUI panel views. Awake calls Init, and Start asks the subclass for an appear
 * transition, replacing a missing one with a fresh UINormalTransition. Dismiss does the same for
 * disappearing. Each transition calls the matching Did hook through its End callback, then clears
 * itself.
 */
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class UIViewController : MonoBehaviour
{
    public UIViewController parentViewController
    {
        get
        {
            return _parentViewController;
        }
        set
        {
            _parentViewController = value;
        }
    }

    private UIViewTransition _transitionWhenAppear = null;
    private UIViewTransition _transitionWhenDisappear = null;
    private bool _animated = false;
    private UIViewController _parentViewController = null;

    protected virtual void Init()
    {
    }

    protected virtual void ViewWillAppear(bool animated_)
    {
    }

    protected virtual void ViewDidAppear(bool animated_)
    {
    }

    protected virtual void ViewWillDisappear(bool animated_)
    {
    }

    protected virtual void ViewDidDisappear(bool animated_)
    {
    }

    protected virtual UIViewTransition TransitionWhenAppear()
    {
        return null;
    }

    protected virtual UIViewTransition TransitionWhenDisappear()
    {
        return null;
    }

    private void BeginAppearanceTransition()
    {
        // The transition starts before ViewWillAppear is called; its completion runs
        // EndAppearanceTransition.
        _transitionWhenAppear.Transit(this, EndAppearanceTransition);
        ViewWillAppear(_animated);
    }

    private void EndAppearanceTransition()
    {
        ViewDidAppear(_animated);
        // Cleared and dropped once it has finished, so it is not reused.
        _transitionWhenAppear.Clear();
        _transitionWhenAppear = null;
    }

    private void BeginDisappearanceTransition()
    {
        _transitionWhenDisappear.Transit(this, EndDisappearanceTransition);
        ViewWillDisappear(_animated);
    }

    private void EndDisappearanceTransition()
    {
        ViewDidDisappear(_animated);
        _transitionWhenDisappear.Clear();
        _transitionWhenDisappear = null;
    }

    private void Awake()
    {
        Init();
    }

    private void Start()
    {
        _transitionWhenAppear = TransitionWhenAppear();
        // True only for a non-null transition that is not a UINormalTransition. For example, a
        // null transition gives false and is replaced below.
        _animated = _transitionWhenAppear != null && (_transitionWhenAppear as UINormalTransition) == null;
        if (!_animated)
        {
            _transitionWhenAppear = new UINormalTransition();
        }
        BeginAppearanceTransition();
    }

    private void Dismiss()
    {
        _transitionWhenDisappear = TransitionWhenDisappear();
        _animated = _transitionWhenDisappear != null && (_transitionWhenDisappear as UINormalTransition) == null;
        if (!_animated)
        {
            _transitionWhenDisappear = new UINormalTransition();
        }
        BeginDisappearanceTransition();
    }
}
