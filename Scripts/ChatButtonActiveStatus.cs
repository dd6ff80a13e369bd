/*
 * A toggle button that cross-fades two sprites: active shows bg1 and hides bg, inactive does the
 * reverse.
 */
using UnityEngine;

public class ChatButtonActiveStatus : MonoBehaviour
{
    public delegate void OnButtonClicked(ChatButtonActiveStatus selfComponent);

    public UISprite bg;
    public UISprite bg1;

    private bool mActived;
    public OnButtonClicked onButtonClicked;

    public bool IsActived
    {
        get { return mActived; }
        // Setting the property updates the sprites but, unlike a click, does not raise
        // onButtonClicked.
        set
        {
            mActived = value;
            SetButtonActive(value);
        }
    }

    private void SetButtonActive(bool active)
    {
        bg.alpha = active ? 0 : 1;
        bg1.alpha = active ? 1 : 0;
    }

    private void OnClick()
    {
        mActived = !mActived;
        SetButtonActive(mActived);

        // The handler runs after the state flips, so it sees the new IsActived value.
        if (null != onButtonClicked)
        {
            onButtonClicked(this);
        }
    }
}
