// Stand-in for NGUI's placement helpers (UIAnchor, UIDragPanelContents, UIButtonOffset) and the HUDText
// add-on's UIFollowTarget: they place objects against the UI camera's screen, pass presses on to a
// draggable panel, nudge a pressed button, and keep a UI object over a world object.
using UnityEngine;

// Keeps its object at one side (or the centre) of the UI camera's view, moved by relativeOffset (share of the screen).
public class UIAnchor : MonoBehaviour
{
	public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }

	public Camera uiCamera;
	public Side side = Side.Center;
	public Vector2 relativeOffset = Vector2.zero;

	void Update()
	{
		if (uiCamera == null) return;
		float x = 0.5f, y = 0.5f;
		switch (side)
		{
			case Side.BottomLeft: x = 0f; y = 0f; break;
			case Side.Left: x = 0f; break;
			case Side.TopLeft: x = 0f; y = 1f; break;
			case Side.Top: y = 1f; break;
			case Side.TopRight: x = 1f; y = 1f; break;
			case Side.Right: x = 1f; break;
			case Side.BottomRight: x = 1f; y = 0f; break;
			case Side.Bottom: y = 0f; break;
		}
		Transform t = transform;
		float depth = uiCamera.WorldToViewportPoint(t.position).z;
		Vector3 p = uiCamera.ViewportToWorldPoint(new Vector3(x + relativeOffset.x, y + relativeOffset.y, depth));
		if (t.position != p) t.position = p;
	}
}

// Passes presses on its object to the draggable panel, which pulls its content back into view on release.
public class UIDragPanelContents : MonoBehaviour
{
	public UIDraggablePanel draggablePanel;

	void Start()
	{
		if (draggablePanel == null) draggablePanel = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
	}

	void OnPress(bool pressed)
	{
		if (enabled && draggablePanel != null) draggablePanel.Press(pressed);
	}
}

// Moves the target by `pressed` while the button is held down, and back on release.
public class UIButtonOffset : MonoBehaviour
{
	public Transform tweenTarget;
	public Vector3 pressed = new Vector3(2f, -2f, 0f);
	public float duration = 0.2f;

	[System.NonSerialized] Vector3 mPos;
	[System.NonSerialized] bool mStarted;

	void Start()
	{
		if (mStarted) return;
		mStarted = true;
		if (tweenTarget == null) tweenTarget = transform;
		mPos = tweenTarget.localPosition;
	}

	void OnPress(bool isPressed)
	{
		if (!enabled) return;
		Start();
		TweenPosition.Begin(tweenTarget.gameObject, duration, isPressed ? mPos + pressed : mPos).method = UITweener.Method.EaseInOut;
	}

	void OnDisable()
	{
		if (!mStarted || tweenTarget == null) return;
		TweenPosition tp = tweenTarget.GetComponent<TweenPosition>();
		if (tp != null) tp.enabled = false;
		tweenTarget.localPosition = mPos;
	}
}

// Keeps its object over target: target's place in gameCamera's view becomes the same place in uiCamera's
// view. While the target is out of view the object's children are hidden.
public class UIFollowTarget : MonoBehaviour
{
	public Transform target;
	public Camera gameCamera;
	public Camera uiCamera;
	public bool disableIfInvisible = true;

	[System.NonSerialized] int mVisible = -1;

	void Update()
	{
		if (target == null || gameCamera == null || uiCamera == null) return;
		Vector3 v = gameCamera.WorldToViewportPoint(target.position);
		bool visible = v.z > 0f && v.x >= 0f && v.x <= 1f && v.y >= 0f && v.y <= 1f;
		if (disableIfInvisible && mVisible != (visible ? 1 : 0))
		{
			mVisible = visible ? 1 : 0;
			NGUITools.SetActiveChildren(gameObject, visible);
		}
		if (!visible) return;
		Transform t = transform;
		t.position = uiCamera.ViewportToWorldPoint(new Vector3(v.x, v.y, uiCamera.nearClipPlane));
		Vector3 local = t.localPosition;
		local.z = 0f;
		t.localPosition = local;
	}
}
