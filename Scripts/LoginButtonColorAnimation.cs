using UnityEngine;

/// <summary>
/// Makes the login button's background breathe: its widget's alpha goes down to minAlpha and back
/// up to 1 every period seconds. Setting alpha restarts the breath from that value.
/// </summary>
public class LoginButtonColorAnimation : MonoBehaviour
{
    public float minAlpha = 0.4f;
    public float period = 2f;

    private UIWidget _widget;
    private float _time;

    public float alpha
    {
        get { return Widget != null ? Widget.alpha : 1f; }
        set
        {
            _time = 0f;
            if (Widget != null)
            {
                Widget.alpha = value;
            }
        }
    }

    private UIWidget Widget
    {
        get
        {
            if (_widget == null)
            {
                _widget = GetComponent<UIWidget>();
            }
            return _widget;
        }
    }

    void Update()
    {
        if (Widget == null || period <= 0f)
        {
            return;
        }
        _time += Time.deltaTime;
        // 1 at the start of each period, minAlpha at its middle.
        float t = Mathf.PingPong(_time * 2f / period, 1f);
        Widget.alpha = Mathf.Lerp(1f, minAlpha, t);
    }
}
