// Stand-in for NGUI's UICamera (the event source of the UI): there is no pointer here, so the start and the
// tests raise a click through UICamera.Click(go), and a drag through Press(go, true), Drag(go, delta)..., Press(go, false). As NGUI does, the events are sent by name to the object
// (OnPress(true), OnSelect(bool), OnPress(false), OnClick()), which also reaches UIEventListener's delegates.
// Inactive objects, objects whose collider is off and disabled buttons get nothing, like objects a ray can't hit.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public enum ClickNotification { Always, BasedOnDelta }

	// The pointer's state between its press and its release. Nothing drags the pointer here, so a press
	// that allows a click only until a drag (BasedOnDelta) still ends in one.
	public class MouseOrTouch
	{
		public ClickNotification clickNotification = ClickNotification.Always;
	}

	// -1 is the left mouse button.
	public static int currentTouchID = -1;
	public static MouseOrTouch currentTouch;
	public static Camera currentCamera;

	static GameObject sSelected;

	void Awake()
	{
		if (currentCamera == null) currentCamera = GetComponent<Camera>();
	}

	// The object with the focus; changing it sends OnSelect(false) to the old one and OnSelect(true) to the new one.
	public static GameObject selectedObject
	{
		get { return sSelected; }
		set
		{
			if (sSelected == value) return;
			GameObject old = sSelected;
			sSelected = value;
			if (old != null) Notify(old, "OnSelect", false);
			if (value != null) Notify(value, "OnSelect", true);
		}
	}

	static bool CanReceive(GameObject go)
	{
		if (go == null || !go.activeInHierarchy) return false;
		Collider c = go.GetComponent<Collider>();
		if (c != null) return c.enabled;
		UIButton button = go.GetComponent<UIButton>();
		return button == null || button.isEnabled;
	}

	static void Notify(GameObject go, string message, object arg)
	{
		if (CanReceive(go)) go.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
	}

	// The pointer goes down on go (OnPress(true)) or up again (OnPress(false)), with no click.
	public static void Press(GameObject go, bool pressed)
	{
		if (!CanReceive(go)) return;
		currentTouch = pressed ? new MouseOrTouch() : null;
		Notify(go, "OnPress", pressed);
	}

	// The pressed pointer moves by delta (screen pixels) over go: OnDrag(delta).
	public static void Drag(GameObject go, Vector2 delta)
	{
		if (currentTouch == null) currentTouch = new MouseOrTouch();
		Notify(go, "OnDrag", delta);
	}

	// A click on go: OnPress(true), go takes the focus, then OnPress(false) and OnClick().
	public static void Click(GameObject go)
	{
		if (!CanReceive(go)) return;
		currentTouch = new MouseOrTouch();
		Notify(go, "OnPress", true);
		selectedObject = go;
		Notify(go, "OnPress", false);
		Notify(go, "OnClick", null);
		currentTouch = null;
	}
}
