/*
 * Shows the floating joystick at a fixed position, points the guide at its background, and
 * finishes at once without waiting for player input.
 */
using UnityEngine;

public class GuideVirtualJoystick : BaseGuideAction
{
    protected override void DoExcute()
    {
        GameObject virtualJoySticks = GameObject.Find("VirtualJoystick");
        virtualJoySticks.GetComponent<FloatingJoystick>().ShowJoystick(175, -97);
        PointToGameObject.Instance.PointTo(virtualJoySticks, null, null,
            virtualJoySticks.transform.FindChild("JoystickBackground").gameObject, string.Empty);
        Finish();
    }
    
}
