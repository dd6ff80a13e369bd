using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The UI effect layer (Prefabs/Module/PlayEffect/PlayEffectPrefab): plays effect prefabs
/// (ArtResources/Prefabs/Effect/&lt;name&gt;) over the UI, optionally over a dark backdrop (bg),
/// and calls back when an effect ends. Effects last effTime seconds (0: the prefab's own
/// EffectTime); moving effects fly from a start to an end point, straight or through a random
/// bend. Hide takes every effect away without calling back.
/// </summary>
public class PlayEffectController : MonoBehaviour
{
    private const string EFFECT_PATH = "ArtResources/Prefabs/Effect/";
    private const float MOVE_TIME = 1f;

    public GameObject bg;

    private class Mover
    {
        public GameObject effect;
        public Vector3 begin;
        public Vector3 middle;
        public Vector3 end;
        public float delay;
        public float duration;
        public float time;
        public System.Action arrived;
    }

    private List<GameObject> _effects = new List<GameObject>();
    private List<Mover> _movers = new List<Mover>();

    public void PlayEff(string effName, EffectTime.OnEffectDestroyDelegate onEffectDestroy, bool hasBg)
    {
        Play(effName, onEffectDestroy, 0f, null, hasBg, 1f);
    }

    public void PlayEff(string effName, EffectTime.OnEffectDestroyDelegate onEffectDestroy, float effTime, bool hasBg)
    {
        Play(effName, onEffectDestroy, effTime, null, hasBg, 1f);
    }

    /// <summary>
    /// Plays the effect on parent's spot, scaled by scaleXY.
    /// </summary>
    public void PlayEff(string effName, EffectTime.OnEffectDestroyDelegate onEffectDestroy, float effTime, GameObject parent, bool hasBg, float scaleXY)
    {
        Play(effName, onEffectDestroy, effTime, parent, hasBg, scaleXY);
    }

    /// <summary>
    /// The effect flies from begin to end (world positions) in MOVE_TIME seconds, then ends.
    /// </summary>
    public void PlayAndMoveEff(string effName, EffectTime.OnEffectDestroyDelegate onEffectDestroy, Vector3 begin, Vector3 end)
    {
        EffectTime effect = Spawn(effName, null, false, 1f);
        if (effect == null)
        {
            Call(onEffectDestroy);
            return;
        }
        effect.loopCount = 0;
        effect.onEffectDestroy = onEffectDestroy;
        AddMover(effect, begin, (begin + end) / 2f, end, 0f, MOVE_TIME);
    }

    /// <summary>
    /// pCount effects fly from begin to end, one after another delayTime apart, each in effTime
    /// seconds along a bend whose middle lies up to pointDeviation (in world units) off the
    /// straight line. onEffectDestroy is called once, when the last one has arrived.
    /// </summary>
    public void PlayRandomPathEff(string effName, EffectTime.OnEffectDestroyDelegate onEffectDestroy, Vector3 begin, Vector3 end,
        float effTime, float delayTime, int pCount, float pointDeviation)
    {
        int left = Mathf.Max(1, pCount);
        System.Action arrivedOne = delegate()
        {
            left--;
            if (left == 0)
            {
                Call(onEffectDestroy);
            }
        };
        for (int i = 0, count = left; i < count; i++)
        {
            EffectTime effect = Spawn(effName, null, false, 1f);
            if (effect == null)
            {
                arrivedOne();
                continue;
            }
            effect.loopCount = 0;
            Vector3 middle = (begin + end) / 2f + new Vector3(Random.Range(-pointDeviation, pointDeviation),
                Random.Range(-pointDeviation, pointDeviation), 0f);
            AddMover(effect, begin, middle, end, delayTime * i, effTime).arrived = arrivedOne;
        }
    }

    public void Hide()
    {
        _movers.Clear();
        foreach (GameObject effect in _effects.ToArray())
        {
            if (effect != null)
            {
                EffectTime time = effect.GetComponent<EffectTime>();
                if (time != null)
                {
                    time.onEffectDestroy = null;
                }
                Destroy(effect);
            }
        }
        _effects.Clear();
        NGUITools.SetActive(bg, false);
    }

    void Update()
    {
        for (int i = _movers.Count - 1; i >= 0; i--)
        {
            Mover mover = _movers[i];
            if (mover.effect == null)
            {
                _movers.RemoveAt(i);
                continue;
            }
            mover.time += Time.deltaTime;
            float t = mover.duration <= 0f ? 1f : Mathf.Clamp01((mover.time - mover.delay) / mover.duration);
            if (mover.time < mover.delay)
            {
                continue;
            }
            mover.effect.SetActive(true);
            // A quadratic Bezier curve from begin to end, bent towards middle.
            Vector3 a = Vector3.Lerp(mover.begin, mover.middle, t);
            Vector3 b = Vector3.Lerp(mover.middle, mover.end, t);
            mover.effect.transform.position = Vector3.Lerp(a, b, t);
            if (t >= 1f)
            {
                _movers.RemoveAt(i);
                System.Action arrived = mover.arrived;
                mover.effect.GetComponent<EffectTime>().DestroyObject();
                if (arrived != null)
                {
                    arrived();
                }
            }
        }
    }

    private void Play(string effName, EffectTime.OnEffectDestroyDelegate onEffectDestroy, float effTime, GameObject parent, bool hasBg, float scaleXY)
    {
        EffectTime effect = Spawn(effName, parent, hasBg, scaleXY);
        if (effect == null)
        {
            Call(onEffectDestroy);
            return;
        }
        if (effTime > 0f)
        {
            effect.time = effTime;
            effect.loopCount = 1;
        }
        effect.onEffectDestroy = onEffectDestroy;
    }

    private EffectTime Spawn(string effName, GameObject parent, bool hasBg, float scaleXY)
    {
        GameObject effect = null;
        ResourcePoolManager.Instance.Spawn(EFFECT_PATH + effName, delegate(Object inst)
        {
            effect = inst as GameObject;
        });
        if (effect == null)
        {
            GameDebuger.Log("PlayEffectController: no effect " + effName);
            return null;
        }
        Transform t = effect.transform;
        t.parent = transform;
        t.localPosition = Vector3.zero;
        if (parent != null)
        {
            t.position = parent.transform.position;
        }
        t.localScale = new Vector3(scaleXY, scaleXY, 1f);
        effect.SetActive(true);
        EffectTime time = effect.GetComponent<EffectTime>();
        if (time == null)
        {
            time = effect.AddComponent<EffectTime>();
        }
        time.SetEffectDestoryWithSelf(OnEffectGone);
        _effects.Add(effect);
        if (hasBg)
        {
            NGUITools.SetActive(bg, true);
        }
        return time;
    }

    private Mover AddMover(EffectTime effect, Vector3 begin, Vector3 middle, Vector3 end, float delay, float duration)
    {
        Mover mover = new Mover();
        mover.effect = effect.gameObject;
        mover.begin = begin;
        mover.middle = middle;
        mover.end = end;
        mover.delay = delay;
        mover.duration = duration;
        effect.transform.position = begin;
        effect.gameObject.SetActive(delay <= 0f);
        _movers.Add(mover);
        return mover;
    }

    // The backdrop goes with the last effect.
    private void OnEffectGone(EffectTime effect)
    {
        _effects.Remove(effect.gameObject);
        if (_effects.Count == 0)
        {
            NGUITools.SetActive(bg, false);
        }
    }

    private static void Call(EffectTime.OnEffectDestroyDelegate onEffectDestroy)
    {
        if (onEffectDestroy != null)
        {
            onEffectDestroy();
        }
    }
}
