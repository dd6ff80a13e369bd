using System;
using UnityEngine;

/// <summary>
/// Life span of an effect object: it destroys its object after time seconds for each of its
/// loopCount loops; a loopCount of 0 keeps it until DestroyObject is called. Whoever asked to be
/// told (SetEffectDestoryWithSelf, onEffectDestroy) hears of the destruction once.
/// </summary>
public class EffectTime : MonoBehaviour
{
    public delegate void OnEffectDestroyDelegate();

    public float time = 5f;
    public int loopCount = 1;
    public OnEffectDestroyDelegate onEffectDestroy;

    private Action<EffectTime> _onDestroyWithSelf;
    private float _elapsed;
    private bool _destroyed;

    public void SetEffectDestoryWithSelf(Action<EffectTime> callback)
    {
        _onDestroyWithSelf = callback;
    }

    void OnEnable()
    {
        _elapsed = 0f;
    }

    void Update()
    {
        if (loopCount <= 0 || _destroyed)
            return;
        _elapsed += Time.deltaTime;
        if (_elapsed >= time * loopCount)
        {
            DestroyObject();
        }
    }

    public void DestroyObject()
    {
        if (_destroyed)
            return;
        _destroyed = true;
        if (_onDestroyWithSelf != null)
        {
            _onDestroyWithSelf(this);
            _onDestroyWithSelf = null;
        }
        if (onEffectDestroy != null)
        {
            onEffectDestroy();
            onEffectDestroy = null;
        }
        Destroy(gameObject);
    }
}
