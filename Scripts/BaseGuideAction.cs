using UnityEngine;

/// <summary>
/// One guide of the tutorial. GuideManager adds it as a component, calls Excute and keeps it until
/// it calls Finish. A step that waits for the player sets NeedReExcute; when the pointer was
/// cleared meanwhile (another window, a scene change), GuideManager runs the action again.
/// </summary>
public abstract class BaseGuideAction : MonoBehaviour
{
    protected bool NeedReExcute = false;

    private bool _finished = false;

    public bool IsFinished
    {
        get { return _finished; }
    }

    public bool IsNeedReExcute
    {
        get { return NeedReExcute && !_finished; }
    }

    public void Excute()
    {
        _finished = false;
        DoExcute();
    }

    protected abstract void DoExcute();

    /// <summary>
    /// Ends the guide; GuideManager drops it and destroys the component.
    /// </summary>
    protected void Finish()
    {
        if (_finished)
        {
            return;
        }
        _finished = true;
        NeedReExcute = false;
        GuideManager.Instance.OnGuideFinish(this);
    }

    /// <summary>
    /// Takes the guide away before it is done (e.g. the reason for it is gone).
    /// </summary>
    public virtual void DestroyIt()
    {
        Finish();
    }
}
