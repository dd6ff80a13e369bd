// Stand-in for NGUI's buttons and checkboxes (UIButton, UIButtonMessage, UIButtonSound, UIEventListener,
// UICheckbox): they react to the OnClick / OnPress / OnSelect messages that UICamera
// sends, keep their state and pass events on to delegates and to message targets by name.
using UnityEngine;

public class UIButton : MonoBehaviour
{
	// Object whose widget shows the button's colour; the button's own object when unset.
	public GameObject tweenTarget;
	public Color disabledColor = Color.grey;

	[System.NonSerialized] bool mInitDone;
	[System.NonSerialized] Color mDefaultColor = Color.white;
	[System.NonSerialized] bool mNoCollider;

	UIWidget TargetWidget()
	{
		GameObject go = tweenTarget != null ? tweenTarget : gameObject;
		return go.GetComponent<UIWidget>();
	}

	void Init()
	{
		if (mInitDone) return;
		mInitDone = true;
		UIWidget w = TargetWidget();
		if (w != null) mDefaultColor = w.color;
	}

	// Whether the button takes clicks: its collider is on (with no collider, a flag of its own).
	public bool isEnabled
	{
		get { Collider c = GetComponent<Collider>(); return c != null ? c.enabled : !mNoCollider; }
		set
		{
			Collider c = GetComponent<Collider>();
			if (c != null) c.enabled = value;
			else mNoCollider = !value;
			UpdateColor(value, false);
		}
	}

	// Shows the normal colour, or disabledColor; at once when immediate, else through a short colour tween.
	public void UpdateColor(bool shouldBeEnabled, bool immediate = false)
	{
		Init();
		UIWidget w = TargetWidget();
		if (w == null) return;
		Color c = shouldBeEnabled ? mDefaultColor : disabledColor;
		if (immediate)
		{
			TweenColor tc = w.GetComponent<TweenColor>();
			if (tc != null) tc.enabled = false;
			w.color = c;
		}
		else TweenColor.Begin(w.gameObject, 0.15f, c);
	}

	void Start() { Init(); }
}

// On click, calls functionName on target (its own object when unset) with the clicked object.
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		if (string.IsNullOrEmpty(functionName)) return;
		GameObject go = target != null ? target : gameObject;
		go.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}

// Button sounds: only the shared volume is kept, as nothing is played here.
public class UIButtonSound : MonoBehaviour
{
	public static float globalVolume = 1f;
}

// Turns the UI messages an object receives into delegate calls.
public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);

	public VoidDelegate onClick;
	public BoolDelegate onPress;
	public BoolDelegate onSelect;

	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
	void OnSelect(bool selected) { if (onSelect != null) onSelect(gameObject, selected); }

	// The listener on go, added when it has none.
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}

// A check box: a click flips it. Boxes sharing a radioButtonRoot form a group in which checking one
// unchecks the rest; with optionCanBeNone off, a checked member of a group cannot be unchecked directly.
// Each change shows or hides checkSprite and is reported to onStateChange and, by name, to functionName
// on eventReceiver (the box's own object when unset), with UICheckbox.current set to the box.
public class UICheckbox : MonoBehaviour
{
	public delegate void OnStateChange(bool state);

	public static UICheckbox current;

	public UISprite checkSprite;
	public bool startsChecked = true;
	public Transform radioButtonRoot;
	public bool optionCanBeNone = false;
	public bool instantTween = false;
	public GameObject eventReceiver;
	public string functionName = "OnActivate";
	public OnStateChange onStateChange;

	[System.NonSerialized] bool mChecked;
	[System.NonSerialized] bool mStarted;

	public bool isChecked
	{
		get { return mStarted ? mChecked : startsChecked; }
		set { if (radioButtonRoot == null || value || optionCanBeNone || !mStarted) Set(value, instantTween); }
	}

	// The starting state is applied (and reported) at Start; until then setting it only records it.
	void Start()
	{
		if (eventReceiver == null) eventReceiver = gameObject;
		mStarted = true;
		mChecked = !startsChecked;
		Set(startsChecked, true);
	}

	void OnClick()
	{
		if (enabled) isChecked = !isChecked;
	}

	void Set(bool state, bool instant)
	{
		if (!mStarted) { startsChecked = state; return; }
		if (mChecked == state) return;
		if (radioButtonRoot != null && state)
		{
			foreach (UICheckbox cb in radioButtonRoot.GetComponentsInChildren<UICheckbox>(true))
				if (cb != this && cb.radioButtonRoot == radioButtonRoot) cb.Set(false, instant);
		}
		mChecked = state;
		if (checkSprite != null)
		{
			if (instant) checkSprite.alpha = state ? 1f : 0f;
			else TweenAlpha.Begin(checkSprite.gameObject, 0.15f, state ? 1f : 0f);
		}
		UICheckbox previous = current;
		current = this;
		if (onStateChange != null) onStateChange(state);
		if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
			eventReceiver.SendMessage(functionName, state, SendMessageOptions.DontRequireReceiver);
		current = previous;
	}
}
