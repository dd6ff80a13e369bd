// Stand-in for the floating joystick plug-in: a touch area that takes the UI kit's OnPress/OnDrag
// messages, keeps the drag offset from the point where the press began, reports its direction as an
// angle in radians (0 to the right, pi/2 up) through onDragEvent while dragging, and calls
// onDragEventEnd when the press ends or the joystick is reset. ShowJoystick puts its
// "JoystickBackground" child at a given local place and shows it.
using System;
using UnityEngine;

public class FloatingJoystick : MonoBehaviour
{
	public Action<float> onDragEvent;
	public Action onDragEventEnd;

	private bool _pressed;
	private bool _dragging;
	private Vector2 _offset;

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

	/// <summary>Drops the current press; a drag in progress is ended.</summary>
	public void ResetJoystick()
	{
		bool wasDragging = _dragging;
		_pressed = false;
		_dragging = false;
		_offset = Vector2.zero;
		if (wasDragging && onDragEventEnd != null)
		{
			onDragEventEnd();
		}
	}

	private void OnPress(bool isPressed)
	{
		if (isPressed)
		{
			_pressed = true;
			_dragging = false;
			_offset = Vector2.zero;
		}
		else
		{
			ResetJoystick();
		}
	}

	private void OnDrag(Vector2 delta)
	{
		if (!_pressed)
		{
			return;
		}
		_offset += delta;
		if (_offset.sqrMagnitude <= 0f)
		{
			return;
		}
		_dragging = true;
		if (onDragEvent != null)
		{
			onDragEvent(Mathf.Atan2(_offset.y, _offset.x));
		}
	}
}
