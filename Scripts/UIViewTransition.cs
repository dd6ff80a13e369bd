/*
 * Runs a view transition as a coroutine hosted on a caller-supplied MonoBehaviour and reports
 * completion through a callback. Transit ignores calls while one is in progress. Subclasses
 * override BeginTransit and must call EndTransit to clear the busy flag and fire the callback.
 */
using UnityEngine;
using System.Collections;

public class UIViewTransition
{
    public delegate void TransitionFinished();

    private TransitionFinished OnTransitionFinished;
    private bool isTransiting = false;

    private MonoBehaviour _transitionTarget;

    public void Transit(MonoBehaviour transitionTarget_, TransitionFinished completion_)
    {
        if (isTransiting)
        {
            return;
        }
        _transitionTarget = transitionTarget_;
        OnTransitionFinished = completion_;
        _transitionTarget.StartCoroutine(BeginTransit());
        isTransiting = true;
    }

    /// <summary>
    /// Yielding once before EndTransit lets Transit set isTransiting before it is cleared, and
    /// delays completion by a frame.
    /// </summary>
    protected virtual IEnumerator BeginTransit()
    {
        yield return 0;
        EndTransit();
    }

    public virtual void Clear()
    {

    }

    protected void EndTransit()
    {
        isTransiting = false;
        if (OnTransitionFinished != null)
        {
            OnTransitionFinished();
        }
    }
}
