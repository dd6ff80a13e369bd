/*
 * An area button that reports its `AreaId` through the callback given to `SetData`. It swaps its
 * sprite between the plain and the "h"-suffixed name for the current area, and can blink its tint
 * via a repeating invoke.
 */
using System;
using UnityEngine;
public class WorldButtonCell : MonoBehaviour
{
    public int AreaId;

    private bool _isHere;

    private Action<int> _UpdateAreaMap;

    private bool _flicker;

    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnClick()
    {
        // Clicks before `SetData` are ignored.
        if (_UpdateAreaMap != null)
        {
            _UpdateAreaMap(AreaId);
        }
    }

    public void SetData(bool isHere, Action<int> updateAreaMap)
    {
        this._UpdateAreaMap = updateAreaMap;
        this.SetIsHere(isHere);
    }

    public void SetExplored(bool b)
    {
        UISprite componentInChildren = base.GetComponentInChildren<UISprite>();
        if (componentInChildren == null)
        {
            return;
        }
        if (b)
        {
            componentInChildren.color = new Color(1f, 1f, 1f);
        }
        else
        {
            componentInChildren.color = new Color(0.56078434f, 0.56078434f, 0.56078434f);
        }
    }

    public void SetIsHere(bool b)
    {
        this._isHere = b;
        if (this._isHere)
        {
            // The sprite name derives from the id: `AreaId` 12 gives "12h" here and "12"
            // otherwise, so the atlas needs both names.
            base.GetComponentInChildren<UISprite>().spriteName = this.AreaId + "h";
            Debug.Log(">>>>>>>>>>>>>>> " + base.GetComponentInChildren<UISprite>().spriteName);
        }
        else
        {
            base.GetComponentInChildren<UISprite>().spriteName = this.AreaId.ToString();
        }
    }

    public void Play()
    {
        this._flicker = true;
        // `_flicker` starts true, and the first call at time 0 toggles it to false (dimmed). The
        // tint then alternates every 0.5 s.
        base.InvokeRepeating("flicker", 0f, 0.5f);
    }

    private void flicker()
    {
        this._flicker = !this._flicker;
        this.SetExplored(this._flicker);
    }

    public void Stop()
    {
        // Stopping leaves whichever tint the last toggle set.
        base.CancelInvoke("flicker");
    }
}
