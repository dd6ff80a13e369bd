// Stands in for NGUI's UICamera (the event source of the UI): there is no pointer here, so the start and the
// tests raise the events through its static calls (Press, Release, Click, Drag, Hover, Select). Each event
// is sent by name to the target object, as NGUI does (OnPress(bool), OnClick(), OnDrag(Vector2),
// OnHover(bool), OnSelect(bool)), which also reaches UIEventListener's delegates. Inactive objects,
// objects whose collider is off and disabled buttons get nothing, like objects a ray can't hit.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public enum ClickNotification { None, Always, BasedOnDelta }

	// One pointer's state between its press and its release.
	public class MouseOrTouch
	{
		public Vector2 pos;
		public Vector2 delta;
		public Vector2 totalDelta;
		public GameObject current;
		public GameObject pressed;
		public ClickNotification clickNotification = ClickNotification.Always;
	}

	// Pixels a pointer may move between press and release for a BasedOnDelta click to still count.
	public static float dragThreshold = 10f;

	// -1 is the left mouse button.
	public static int currentTouchID = -1;
	public static MouseOrTouch currentTouch;
	public static Camera currentCamera;
	public static GameObject hoveredObject;

	static GameObject sSelected;
	static MouseOrTouch sTouch;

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

	// Pointer down on go: OnPress(true), and go takes the focus.
	public static void Press(GameObject go)
	{
		if (!CanReceive(go)) return;
		sTouch = new MouseOrTouch { current = go, pressed = go };
		currentTouch = sTouch;
		Notify(go, "OnPress", true);
		selectedObject = go;
		currentTouch = null;
	}

	// Moves the pressed pointer by delta: OnDrag(delta) to the pressed object.
	public static void Drag(Vector2 delta)
	{
		if (sTouch == null || sTouch.pressed == null) return;
		sTouch.delta = delta;
		sTouch.pos += delta;
		sTouch.totalDelta += delta;
		if (sTouch.totalDelta.magnitude > dragThreshold && sTouch.clickNotification == ClickNotification.BasedOnDelta)
			sTouch.clickNotification = ClickNotification.None;
		currentTouch = sTouch;
		Notify(sTouch.pressed, "OnDrag", delta);
		currentTouch = null;
	}

	// Pointer up: OnPress(false) to the pressed object, then OnClick unless a drag (or the handler) ruled it out.
	public static void Release()
	{
		MouseOrTouch touch = sTouch;
		sTouch = null;
		if (touch == null || touch.pressed == null) return;
		currentTouch = touch;
		Notify(touch.pressed, "OnPress", false);
		bool click = touch.clickNotification == ClickNotification.Always
			|| (touch.clickNotification == ClickNotification.BasedOnDelta && touch.totalDelta.magnitude <= dragThreshold);
		if (click) Notify(touch.pressed, "OnClick", null);
		currentTouch = null;
	}

	// A full click on go: press, then release on the same object.
	public static void Click(GameObject go)
	{
		Press(go);
		Release();
	}

	// The pointer moves over (true) or off (false) go.
	public static void Hover(GameObject go, bool isOver)
	{
		if (isOver && hoveredObject != null && hoveredObject != go) Notify(hoveredObject, "OnHover", false);
		hoveredObject = isOver ? go : (hoveredObject == go ? null : hoveredObject);
		Notify(go, "OnHover", isOver);
	}
}
