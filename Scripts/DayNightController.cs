/*
 * Shows a sun or moon sprite according to the player's night flag, swapping it on each
 * OnDayNightChanged event, and slowly spins the object every frame.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Manages the in-game day/night icon.
/// </summary>
public class DayNightController : MonoBehaviour
{
    private UISprite mClockSprite;
    private Transform mCacheTrans;

    void Start()
    {
        mCacheTrans = transform;
        mClockSprite = transform.GetComponent<UISprite>();
        InitClock();
    }

    void OnDestroy()
    {
        // Removes the handler so the model stops calling into this destroyed object.
        PlayerModel.Instance.OnDayNightChanged -= OnDayNightChanged;
    }

    /// <summary>
    /// Set the initial sprite.
    /// </summary>
    private void InitClock()
    {
        bool night = PlayerModel.Instance.GetPlayer().night;
        ChangeClockStatus(night);
        PlayerModel.Instance.OnDayNightChanged += OnDayNightChanged;
    }

    /// <summary>
    /// Updates the sprite.
    /// </summary>
    private void ChangeClockStatus(bool night)
    {
        if (night)
        {
            mClockSprite.spriteName = "moon";
        }
        else
        {
            mClockSprite.spriteName = "sun";
        }
        // Resizes the widget to the newly chosen sprite's pixel size.
        mClockSprite.MakePixelPerfect();
    }

	void Update ()
	{
	    // The turn is per frame, not per second, so speed follows frame rate: at 60 fps it is 12
	    // degrees a second.
	    mCacheTrans.Rotate(0.0f, 0.0f, -0.2f);
	}

    private void OnDayNightChanged(bool night_)
    {
        ChangeClockStatus(night_);
    }
}
