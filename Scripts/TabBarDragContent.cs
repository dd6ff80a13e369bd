using UnityEngine;

/// <summary>
/// Forwards press and drag events on a tab item to its tab bar.
/// </summary>
public class TabBarDragContent : MonoBehaviour
{
    public MyTabBar tabBar;

    #region Private & Protected Methods
    void OnPress (bool pressed)
    {
        if (enabled && NGUITools.GetActive(gameObject) && tabBar != null)
            tabBar.Press(pressed);
    }

    /// <summary>
    /// tabBar must be set, otherwise presses and drags on this item are dropped. Drag only scrolls
    /// when the content overflows.
    /// </summary>
    void OnDrag (Vector2 delta)
    {
        if (enabled && NGUITools.GetActive(gameObject) && tabBar != null)
            tabBar.Drag(delta);
    }
    #endregion
}
