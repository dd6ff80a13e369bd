using UnityEngine;

/// <summary>
/// Makes the widget of this object blink to draw the eye to a changed value: Play hides and shows
/// it every repeatRate seconds, FLICKER_TIMES times, and leaves it fully shown. Playing again
/// while it blinks starts over.
/// </summary>
public class SpriteFlickerEx : MonoBehaviour
{
    private const int FLICKER_TIMES = 3;

    public float repeatRate = 0.5f;

    private UIWidget _widget;
    private int _toggles;
    private float _time;
    private bool _playing = false;

    public void Play()
    {
        _widget = GetComponent<UIWidget>();
        _toggles = FLICKER_TIMES * 2;
        _time = 0f;
        _playing = _widget != null;
    }

    void Update()
    {
        if (!_playing)
        {
            return;
        }
        _time += Time.deltaTime;
        while (_playing && _time >= repeatRate)
        {
            _time -= repeatRate;
            _toggles--;
            _widget.alpha = _toggles % 2 == 0 ? 1f : 0f;
            if (_toggles <= 0)
            {
                _widget.alpha = 1f;
                _playing = false;
            }
        }
    }
}
