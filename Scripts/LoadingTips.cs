/*
 * Cycles loading tips in label. StartLoadingTips parses an XML text asset into a list of tips, and
 * ChangTips shows a random one and fades it in. FadeInCallBack holds it for repeatTime seconds
 * through Invoke, FadeOutCallBack fades it out, and the end of that fade calls ChangTips again.
 * StopLoadingTips clears _isPlaying and hides the label; the loop's next step then calls Dispose,
 * which drops the list. Start must run first, since it sets up the tween.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Mono.Xml;
using System.Security;

public class LoadingTips : MonoBehaviour
{

    public UILabel label;
    /// <summary>
    /// Seconds a tip stays fully visible before fading out.
    /// </summary>
    public float repeatTime = 3f;

    private TweenAlpha tweenAlpha;
    private List<string> _tipsList;
    /// <summary>
    /// Starts at 0, so with more than one tip the first pick is never tip 0.
    /// </summary>
    private int _tipsIndex;
    private bool _isPlaying;

    void Start()
    {
        tweenAlpha = gameObject.GetComponent<TweenAlpha>();
        if (tweenAlpha == null)
        {
            tweenAlpha = gameObject.AddComponent<TweenAlpha>();
        }
        // Forward play fades in from 0 to 1 in half a second; reverse play fades out.
        tweenAlpha.alpha = 0;
        tweenAlpha.from = 0;
        tweenAlpha.to = 1;
        tweenAlpha.duration = 0.5f;
        tweenAlpha.eventReceiver = gameObject;
    }

    void Update()
    {

    }

    public void StartLoadingTips()
    {
        TextAsset text = ResourceLoader.Load("Setting/LoadingTipsData", "txt") as TextAsset;
        if (text != null)
        {
            SecurityParser parser = new SecurityParser();
            parser.LoadXml(text.text);
            if (_tipsList == null)
            {
                _tipsList = new List<string>();
            }
            else
            {
                _tipsList.Clear();
            }
            // Each child of the root element is one tip, and its text is taken as it is.
            foreach (SecurityElement element in parser.ToXml().Children)
            {
                _tipsList.Add(element.Text);
            }

            _tipsIndex = 0;
            _isPlaying = true;
            ChangTips();
        }
    }

    public void StopLoadingTips()
    {
        this._isPlaying = false;
        if (label != null)
        {
            label.gameObject.SetActive(false);
        }
    }

    private void ChangTips()
    {
        // An empty or dropped list ends the loop quietly.
        if (_tipsList == null || (_tipsList != null && _tipsList.Count == 0))
        {
            return;
        }
        if (!this._isPlaying)
        {
            this.Dispose();
            return;
        }

        int temp = UnityEngine.Random.Range(0, this._tipsList.Count);
        // Draws again until the tip differs from the current one, except with a single tip, where
        // it could never differ.
        while (temp == this._tipsIndex && this._tipsList.Count > 1)
        {
            temp = UnityEngine.Random.Range(0, this._tipsList.Count);
        }
        this._tipsIndex = temp;

        string text = this._tipsList[this._tipsIndex];
        this.label.text = text;
        this.tweenAlpha.alpha = 0;
        this.tweenAlpha.callWhenFinished = "FadeInCallBack";
        this.tweenAlpha.Play(true);
    }


    private void FadeInCallBack()
    {
        if (!this._isPlaying)
        {
            this.Dispose();
            return;
        }

        // The delayed call by name gives the hold time before fading out.
        this.Invoke("FadeOutCallBack", this.repeatTime);
    }

    private void FadeOutCallBack()
    {
        if (!this._isPlaying)
        {
            this.Dispose();
            return;
        }

        this.tweenAlpha.alpha = 1;
        this.tweenAlpha.callWhenFinished = "ChangTips";
        // Reverse play runs the fade from 1 to 0 and then calls ChangTips for the next tip.
        this.tweenAlpha.Play(false);
    }

    private void Dispose()
    {
        if (this._tipsList != null)
        {
            this._tipsList.Clear();
        }
        this._tipsList = null;
    }

}
