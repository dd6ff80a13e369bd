// Stand-in for the floating joystick plug-in: a touch area whose drags turn into a direction (onDragEvent)
// and an end (onDragEventEnd). Nothing drags the pointer here (UICamera raises clicks only), so neither is
// ever raised; the area's collider can be switched, and ShowJoystick puts its "JoystickBackground" child at
// a given local place and shows it.
using System;
using UnityEngine;

public class FloatingJoystick : MonoBehaviour
{
	public Action<float> onDragEvent;
	public Action onDragEventEnd;

	/// <summary>Turns the touch area's collider on or off, so it takes touches or lets them through.</summary>
	public void SetCollider(bool enable)
	{
		Collider area = GetComponent<Collider>();
		if (area != null)
		{
			area.enabled = enable;
		}
	}

	/// <summary>Shows the joystick's background at (x, y) in this object's local space.</summary>
	public void ShowJoystick(float x, float y)
	{
		Transform background = transform.Find("JoystickBackground");
		if (background != null)
		{
			background.localPosition = new Vector3(x, y, background.localPosition.z);
			background.gameObject.SetActive(true);
		}
	}

	/// <summary>Drops the current press; with no drag in progress there is nothing to end.</summary>
	public void ResetJoystick()
	{
	}
}
