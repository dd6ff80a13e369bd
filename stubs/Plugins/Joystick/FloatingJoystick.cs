// Stand-in for the floating joystick plug-in: a touch area whose drags turn into a direction (onDragEvent)
// and an end (onDragEventEnd). It takes the OnPress/OnDrag messages UICamera sends the area: while pressed and
// pushed away from where the press began, each frame reports the push's angle (radians, 0 = right, pi/2 = up);
// the release ends the drag. The area's collider can be switched, and ShowJoystick puts its
// "JoystickBackground" child at a given local place and shows it.
using System;
using UnityEngine;

public class FloatingJoystick : MonoBehaviour
{
	public Action<float> onDragEvent;
	public Action onDragEventEnd;

	bool mPressed;
	Vector2 mPush;

	void OnPress(bool pressed)
	{
		if (pressed) { mPressed = true; mPush = Vector2.zero; return; }
		ResetJoystick();
	}

	void OnDrag(Vector2 delta)
	{
		if (mPressed) mPush += delta;
	}

	void Update()
	{
		if (mPressed && mPush.sqrMagnitude > 0f && onDragEvent != null) onDragEvent(Mathf.Atan2(mPush.y, mPush.x));
	}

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

	/// <summary>Drops the current press, ending its drag if it had pushed.</summary>
	public void ResetJoystick()
	{
		bool pushed = mPressed && mPush.sqrMagnitude > 0f;
		mPressed = false;
		mPush = Vector2.zero;
		if (pushed && onDragEventEnd != null) onDragEventEnd();
	}
}
