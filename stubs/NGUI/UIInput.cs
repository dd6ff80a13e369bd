// Stand-in for NGUI's value controls (UIInput, UISlider, UIScrollBar, UIPopupList): each keeps its value
// and reports changes to its delegate and (UIInput, UISlider), by name, to functionName on eventReceiver
// (its own object when unset). A UIInput that has the focus (UICamera.selectedObject) types what Input.inputString holds each frame.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	// Returns the character to add, or 0 to refuse it.
	public delegate char Validator(string currentText, char nextChar);
	public delegate void OnSubmit(string inputString);

	public UILabel label;
	public int maxChars = 0;
	public Validator validator;
	public GameObject eventReceiver;
	public string functionName = "OnSubmit";
	public OnSubmit onSubmit;

	[SerializeField] string mText = "";
	[System.NonSerialized] bool mSelected;

	public string text
	{
		get { return mText; }
		set
		{
			mText = value ?? "";
			if (label != null) label.text = mText;
		}
	}

	void OnSelect(bool isSelected) { mSelected = isSelected; }

	void Update()
	{
		if (mSelected) Append(Input.inputString);
	}

	// Types the characters: backspace deletes, Enter submits, others pass the validator and maxChars.
	void Append(string input)
	{
		if (string.IsNullOrEmpty(input)) return;
		string t = mText;
		foreach (char ch in input)
		{
			if (ch == '\b') { if (t.Length > 0) t = t.Substring(0, t.Length - 1); continue; }
			if (ch == '\r' || ch == '\n') { text = t; Submit(); t = mText; continue; }
			char c = validator != null ? validator(t, ch) : ch;
			if (c == 0 || (maxChars > 0 && t.Length >= maxChars)) continue;
			t += c;
		}
		text = t;
	}

	void Submit()
	{
		if (onSubmit != null) onSubmit(mText);
		GameObject go = eventReceiver != null ? eventReceiver : gameObject;
		if (!string.IsNullOrEmpty(functionName)) go.SendMessage(functionName, mText, SendMessageOptions.DontRequireReceiver);
	}
}

public class UISlider : IgnoreTimeScale
{
	public delegate void OnValueChange(float val);

	// The bar that shows the value: its sprite's fill amount, or without a sprite its x scale.
	public Transform foreground;
	public GameObject eventReceiver;
	public string functionName = "OnSliderChange";
	public OnValueChange onValueChange;

	[SerializeField] float rawValue = 1f;
	[System.NonSerialized] Vector3 mFullScale;
	[System.NonSerialized] bool mHaveScale;

	public float sliderValue
	{
		get { return rawValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (v == rawValue) return;
			rawValue = v;
			UpdateForeground();
			if (onValueChange != null) onValueChange(v);
			GameObject go = eventReceiver != null ? eventReceiver : gameObject;
			if (!string.IsNullOrEmpty(functionName)) go.SendMessage(functionName, v, SendMessageOptions.DontRequireReceiver);
		}
	}

	void UpdateForeground()
	{
		if (foreground == null) return;
		UISprite sprite = foreground.GetComponent<UISprite>();
		if (sprite != null) { sprite.fillAmount = rawValue; return; }
		if (!mHaveScale) { mFullScale = foreground.localScale; mHaveScale = true; }
		foreground.localScale = new Vector3(mFullScale.x * rawValue, mFullScale.y, mFullScale.z);
	}
}

public class UIScrollBar : MonoBehaviour
{
	public delegate void OnScrollBarChange(UIScrollBar sb);

	public OnScrollBarChange onChange;

	[SerializeField] float mScroll = 0f;
	[SerializeField] float mSize = 1f;

	// Position of the bar, 0 (start) to 1 (end).
	public float scrollValue
	{
		get { return mScroll; }
		set { float v = Mathf.Clamp01(value); if (v != mScroll) { mScroll = v; if (onChange != null) onChange(this); } }
	}

	// Share of the content that is visible, 0 to 1.
	public float barSize
	{
		get { return mSize; }
		set { float v = Mathf.Clamp01(value); if (v != mSize) { mSize = v; if (onChange != null) onChange(this); } }
	}
}

// The list of choices; nothing opens the list here, so no item is ever picked.
public class UIPopupList : MonoBehaviour
{
	public List<string> items = new List<string>();
}
