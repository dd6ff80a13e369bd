/*
 * A UITweener that animates nothing itself and hands each frame's factor and finished state to a
 * caller-supplied delegate. A duration of zero or less samples the end state (factor 1, finished)
 * at once and disables the tween.
 */
using UnityEngine;
public class UITweenCustomAnimation : UITweener
{
    public delegate void CustomTweenAnimationUpdate(float factor, bool isFinished);

    public CustomTweenAnimationUpdate OnCustomTweenAnimationUpdate;

    public static UITweenCustomAnimation Begin(GameObject go, float duration)
    {
        UITweenCustomAnimation comp = UITweener.Begin<UITweenCustomAnimation>(go, duration);
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (OnCustomTweenAnimationUpdate != null)
        {
            OnCustomTweenAnimationUpdate(factor, isFinished);
        }
    }
}
