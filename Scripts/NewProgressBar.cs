/*
 * Plays a timed progress bar: InitSlider starts a custom tween of waitTime length whose updates
 * drive the slider from 0 to 1, and when it finishes the supplied callback runs. The background is
 * made clickable so a tap closes the bar through ProxyInitProgressBar, and the label text is set
 * only when some is given.
 */
using UnityEngine;
public class NewProgressBar : MonoBehaviour
{
    public UISlider progressBar;
    public UILabel scaleLbl;
    public GameObject BG;
    public DoAfterReadBar CallDoAfterReadBar;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void InitSlider(float waitTime, string collectionContent, DoAfterReadBar doAfterReader)
    {
        CallDoAfterReadBar = (DoAfterReadBar)doAfterReader;
        UITweenCustomAnimation tween = UITweenCustomAnimation.Begin(gameObject, waitTime);
        tween.OnCustomTweenAnimationUpdate = OnAnimationUpdate;
        tween.onFinished = OnAnimationFinished;
        NGUITools.AddWidgetCollider(BG);
        UIEventListener OnBGClick = BG.AddComponent<UIEventListener>();
        OnBGClick.onClick = WaitToCloseWindow;
        if (!string.IsNullOrEmpty(collectionContent))
        {
            scaleLbl.text = collectionContent;
        }
    }
    public delegate void DoAfterReadBar();
    void WaitToCloseWindow(GameObject go)
    {
        ProxyInitProgressBar.Close();
    }
    void OnAnimationFinished(UITweener tweener)
    {
        // A null callback lets the bar finish without any action.
        if (CallDoAfterReadBar != null)
        {
            CallDoAfterReadBar();
        }
    }
    void OnAnimationUpdate(float factor, bool isFinished)
    {
        // Mathf.Lerp clamps the factor to the 0 to 1 range, so a tween overshoot cannot push the
        // slider past either end.
        progressBar.sliderValue = Mathf.Lerp(0f, 1f, factor);
    }
}
