using UnityEngine;

/// <summary>
/// Full-screen black cover for scene changes. FadeOut darkens the screen (showing an optional
/// text, e.g. a date before the opening story) and then calls back; FadeIn clears it again. The
/// cover is one object kept across scenes, made from its prefab on first use: blackSprite is the
/// cover, textLabel the text, logo the start logo that RemoveLogo takes away.
/// </summary>
public class NGUIFadeInOut : MonoBehaviour
{
    private const string NAME = "Prefabs/window/NGUIFadeInOut";

    public UISprite blackSprite;
    public UILabel textLabel;
    public GameObject logo;

    private static NGUIFadeInOut _instance;

    private float _from;
    private float _to;
    private float _duration;
    private float _delay;
    private float _time;
    private bool _running = false;
    private System.Action _callBack;

    /// <summary>
    /// Darkens the screen over time seconds, after delay seconds, and then calls callBack.
    /// </summary>
    public static void FadeOut(System.Action callBack, string text = "", float time = 1f, float delay = 0f)
    {
        NGUIFadeInOut fade = GetInstance();
        if (fade == null)
        {
            if (callBack != null)
            {
                callBack();
            }
            return;
        }
        if (fade.textLabel != null)
        {
            fade.textLabel.text = text == null ? string.Empty : text;
        }
        fade.Play(fade.blackSprite.alpha, 1f, time, delay, callBack);
    }

    /// <summary>
    /// Clears the screen over time seconds, after delay seconds, and then calls callBack.
    /// </summary>
    public static void FadeIn(System.Action callBack, float time = 1f, float delay = 0f)
    {
        NGUIFadeInOut fade = GetInstance();
        if (fade == null)
        {
            if (callBack != null)
            {
                callBack();
            }
            return;
        }
        if (fade.textLabel != null)
        {
            fade.textLabel.text = string.Empty;
        }
        fade.Play(fade.blackSprite.alpha, 0f, time, delay, callBack);
    }

    public static void FadeInAtOnce()
    {
        NGUIFadeInOut fade = GetInstance();
        if (fade == null)
        {
            return;
        }
        fade._running = false;
        fade._callBack = null;
        fade.SetAlpha(0f);
        if (fade.textLabel != null)
        {
            fade.textLabel.text = string.Empty;
        }
    }

    /// <summary>
    /// True while the screen is not fully dark.
    /// </summary>
    public static bool IsNotAllBlack()
    {
        NGUIFadeInOut fade = GetInstance();
        return fade == null || fade.blackSprite.alpha < 1f;
    }

    public static void RemoveLogo()
    {
        NGUIFadeInOut fade = GetInstance();
        if (fade != null && fade.logo != null)
        {
            fade.logo.SetActive(false);
        }
    }

    private static NGUIFadeInOut GetInstance()
    {
        if (_instance == null)
        {
            GameObject prefab = ResourcePoolManager.Instance.SpawnUIPrefab(NAME) as GameObject;
            if (prefab == null)
            {
                return null;
            }
            GameObject go = GameObject.Instantiate(prefab) as GameObject;
            _instance = go.GetComponentInChildren<NGUIFadeInOut>();
            if (_instance == null)
            {
                GameObject.Destroy(go);
                return null;
            }
            GameObject.DontDestroyOnLoad(go);
            _instance.SetAlpha(0f);
        }
        return _instance;
    }

    private void Play(float from, float to, float duration, float delay, System.Action callBack)
    {
        _from = from;
        _to = to;
        _duration = duration;
        _delay = delay;
        _time = 0f;
        _callBack = callBack;
        _running = true;
        SetAlpha(from);
        if (duration <= 0f && delay <= 0f)
        {
            Finish();
        }
    }

    void Update()
    {
        if (!_running)
        {
            return;
        }
        _time += Time.deltaTime;
        if (_time < _delay)
        {
            return;
        }
        float t = _duration <= 0f ? 1f : Mathf.Clamp01((_time - _delay) / _duration);
        SetAlpha(Mathf.Lerp(_from, _to, t));
        if (t >= 1f)
        {
            Finish();
        }
    }

    private void Finish()
    {
        _running = false;
        SetAlpha(_to);
        System.Action callBack = _callBack;
        _callBack = null;
        if (callBack != null)
        {
            callBack();
        }
    }

    // The cover catches clicks only while it shows.
    private void SetAlpha(float alpha)
    {
        blackSprite.alpha = alpha;
        blackSprite.gameObject.SetActive(alpha > 0f);
        if (textLabel != null)
        {
            textLabel.gameObject.SetActive(alpha > 0f);
        }
    }
}
