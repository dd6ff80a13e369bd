using UnityEngine;

/// <summary>
/// The tip bubble of the tutorial pointer (Prefabs/Guide/GuideTipPrefab). The object itself
/// stands on the pointed spot; the bubble with the text is set beside it, on the side dir names.
/// Auto takes the side towards the middle of the screen, so the bubble stays on screen.
/// </summary>
public class GuideTipCtrlScript : MonoBehaviour
{
    public UILabel tipLabel;
    public Transform bubble;
    public float bubbleWidth = 200f;

    public void UpdateTip(string tip, GuideTipDirection dir, int height)
    {
        tipLabel.text = tip;
        if (dir == GuideTipDirection.Auto)
        {
            Vector3 pos = transform.localPosition;
            bool left = pos.x > 0;
            bool top = pos.y < 0;
            dir = left ? (top ? GuideTipDirection.LeftTop : GuideTipDirection.LeftBottom)
                       : (top ? GuideTipDirection.RightTop : GuideTipDirection.RightBottom);
        }
        float x = (dir == GuideTipDirection.LeftTop || dir == GuideTipDirection.LeftBottom) ? -bubbleWidth / 2 : bubbleWidth / 2;
        float y = (dir == GuideTipDirection.LeftTop || dir == GuideTipDirection.RightTop) ? height : -height;
        if (bubble != null)
        {
            bubble.localPosition = new Vector3(x, y, bubble.localPosition.z);
        }
    }
}
