/*
 * Shows a text label with optional button text. It destroys its own GameObject when clicked or, if
 * given a positive show time, once that many seconds have passed.
 */
using UnityEngine;

public class Tooltip : MonoBehaviour
{
    private GameObject toolitipPanel;
    public UILabel label;
    public UILabel buttonLabel;
    /// <summary>
    /// Zero or a negative value means there is no timeout, and the tooltip stays until it is
    /// clicked.
    /// </summary>
    private float showDuration = -1;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (showDuration > 0)
        {
            // With showTime 2 at 60 fps, about 0.0167 is subtracted each frame and the tooltip is
            // destroyed after roughly 120 frames.
            showDuration = showDuration - Time.deltaTime;
            if (showDuration <= 0)
                Hide();
        }
    }

    void OnClick()
    {
        Hide();
    }

    void Hide()
    {
        Destroy(this.gameObject);
    }

    public void SetText(string str, string buttonLabel, float showTime = -1)
    {
        label.multiLine = true;
        label.text = str;
        if (this.buttonLabel != null)
            this.buttonLabel.text = buttonLabel;
        this.showDuration = showTime;
    }
}
