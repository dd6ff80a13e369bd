/*
 * Shows one gem slot. SetEnable shows the foreground cover on a locked slot, and Start adds a
 * collider only to usable slots, so SetEnable must be called before Start runs.
 */
using UnityEngine;
using cn.gecko.player.msg;

public class EmbedItem : MonoBehaviour
{
    public UISprite _background;
    public UISprite _foreground;
    public UISprite _icon;

    private bool mIsEnabled;

    private int mPosition;

    public int position
    {
        get { return mPosition; }
        set { mPosition = value; }
    }

    //初始化
    public void SetEnable (bool enabled_)
    {
        NGUITools.SetActive (_foreground.gameObject, !enabled_);
        mIsEnabled = enabled_;
    }

    void Start ()
    {
        if (mIsEnabled) {
            NGUITools.AddWidgetCollider (gameObject);
        }
    }
}
