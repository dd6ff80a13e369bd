using UnityEngine;

/// <summary>
/// Shows an item or pet icon, by its icon name, in the UISprite of this object (whose atlas holds
/// the icons). CleanIcon empties it.
/// </summary>
public class IconAtlasSprite : MonoBehaviour
{
    private UISprite _sprite;

    private UISprite Sprite
    {
        get
        {
            if (_sprite == null)
            {
                _sprite = GetComponent<UISprite>();
            }
            return _sprite;
        }
    }

    public void UpdateIcon(string icon)
    {
        if (Sprite == null)
        {
            return;
        }
        Sprite.spriteName = icon;
        Sprite.enabled = !string.IsNullOrEmpty(icon);
    }

    public void CleanIcon()
    {
        UpdateIcon(string.Empty);
    }
}
