// Stand-in for NGUI's panels (UIPanel, UIDrawCall's clipping modes, UIRoot, UIDraggablePanel, UICenterOnChild):
// they keep alpha, clip and scroll state and move their content; nothing is drawn. The clip range is
// (centre x, centre y, width, height) in the panel's local space, as in NGUI 2.
using UnityEngine;

public class UIDrawCall
{
	public enum Clipping { None, SoftClip }
}

public class UIPanel : MonoBehaviour
{
	public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.None;
	public Vector4 clipRange = Vector4.zero;
	public Vector2 clipSoftness = new Vector2(40f, 40f);

	[SerializeField] float mAlpha = 1f;

	public float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}

	// Redraws the panel's widgets: nothing is drawn here.
	public void Refresh() { }
}

public class UIRoot : MonoBehaviour
{
	// The height of the screen in UI units; 0 keeps one unit per pixel.
	public int manualHeight = 720;

	// UI units per screen pixel for the root above go (1 without a root).
	public static float GetPixelSizeAdjustment(GameObject go)
	{
		UIRoot root = NGUITools.FindInParents<UIRoot>(go);
		if (root == null || root.manualHeight <= 0 || Screen.height <= 0) return 1f;
		return (float)root.manualHeight / Screen.height;
	}
}

[RequireComponent(typeof(UIPanel))]
public class UIDraggablePanel : MonoBehaviour
{
	// Axes the content may be dragged along (1 = free, 0 = fixed).
	public Vector3 scale = Vector3.one;
	public UIScrollBar horizontalScrollBar;
	public UIScrollBar verticalScrollBar;

	[System.NonSerialized] bool mIgnoreBars;

	UIPanel panel { get { return GetComponent<UIPanel>(); } }

	// Size of the visible area (the clip range without its soft edges).
	Vector2 ViewSize()
	{
		UIPanel p = panel;
		Vector2 size = new Vector2(p.clipRange.z, p.clipRange.w);
		if (p.clipping == UIDrawCall.Clipping.SoftClip) size -= p.clipSoftness * 2f;
		return size;
	}

	public bool shouldMoveVertically
	{
		get { return scale.y != 0f && NGUIMath.CalculateRelativeWidgetBounds(transform).size.y > ViewSize().y; }
	}

	void Start()
	{
		if (horizontalScrollBar != null) horizontalScrollBar.onChange += OnScrollBar;
		if (verticalScrollBar != null) verticalScrollBar.onChange += OnScrollBar;
	}

	void OnDestroy()
	{
		if (horizontalScrollBar != null) horizontalScrollBar.onChange -= OnScrollBar;
		if (verticalScrollBar != null) verticalScrollBar.onChange -= OnScrollBar;
	}

	void OnScrollBar(UIScrollBar sb)
	{
		if (mIgnoreBars) return;
		float x = horizontalScrollBar != null ? horizontalScrollBar.scrollValue : 0f;
		float y = verticalScrollBar != null ? verticalScrollBar.scrollValue : 0f;
		SetDragAmount(x, y, false);
	}

	// Moves the content by offset; the clip range moves the other way, so the view stays where it is on screen.
	public void MoveRelative(Vector3 offset)
	{
		Transform t = transform;
		t.localPosition += offset;
		UIPanel p = panel;
		Vector4 cr = p.clipRange;
		cr.x -= offset.x;
		cr.y -= offset.y;
		p.clipRange = cr;
		UpdateScrollbars();
	}

	// Scrolls so that 0 shows the content's left / top edge and 1 its right / bottom edge.
	public void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform);
		Vector2 half = ViewSize() * 0.5f;
		Vector4 cr = panel.clipRange;
		float cx = scale.x != 0f ? Mathf.Lerp(b.min.x + half.x, b.max.x - half.x, x) : cr.x;
		float cy = scale.y != 0f ? Mathf.Lerp(b.max.y - half.y, b.min.y + half.y, y) : cr.y;
		mIgnoreBars = !updateScrollbars;
		MoveRelative(new Vector3(cr.x - cx, cr.y - cy, 0f));
		mIgnoreBars = false;
	}

	// A press on the content; on release the content is pulled back inside the view.
	public void Press(bool pressed)
	{
		if (!pressed) RestrictWithinBounds();
	}

	// Moves the content back so that it covers the view, or starts at its top-left when it is smaller.
	void RestrictWithinBounds()
	{
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform);
		Vector2 half = ViewSize() * 0.5f;
		Vector4 cr = panel.clipRange;
		float cx = b.size.x > half.x * 2f ? Mathf.Clamp(cr.x, b.min.x + half.x, b.max.x - half.x) : b.min.x + half.x;
		float cy = b.size.y > half.y * 2f ? Mathf.Clamp(cr.y, b.min.y + half.y, b.max.y - half.y) : b.max.y - half.y;
		if (scale.x == 0f) cx = cr.x;
		if (scale.y == 0f) cy = cr.y;
		if (cx != cr.x || cy != cr.y) MoveRelative(new Vector3(cr.x - cx, cr.y - cy, 0f));
	}

	// Back to the start: content's top-left corner in view.
	public void ResetPosition()
	{
		SetDragAmount(0f, 0f, true);
	}

	void UpdateScrollbars()
	{
		if (mIgnoreBars || (horizontalScrollBar == null && verticalScrollBar == null)) return;
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform);
		Vector2 view = ViewSize();
		Vector4 cr = panel.clipRange;
		mIgnoreBars = true;
		if (horizontalScrollBar != null) SetBar(horizontalScrollBar, b.size.x, view.x, cr.x - view.x * 0.5f - b.min.x);
		if (verticalScrollBar != null) SetBar(verticalScrollBar, b.size.y, view.y, b.max.y - (cr.y + view.y * 0.5f));
		mIgnoreBars = false;
	}

	static void SetBar(UIScrollBar bar, float content, float view, float scrolled)
	{
		float room = content - view;
		bar.barSize = content > 0f ? Mathf.Clamp01(view / content) : 1f;
		bar.scrollValue = room > 0f ? scrolled / room : 0f;
	}
}

// Scrolls its draggable panel so that the child nearest the middle of the view sits in the middle.
public class UICenterOnChild : MonoBehaviour
{
	public delegate void OnFinished();

	public OnFinished onFinished;

	[System.NonSerialized] GameObject mCenteredObject;

	public GameObject centeredObject { get { return mCenteredObject; } }

	void OnEnable() { Recenter(); }

	public void Recenter()
	{
		UIDraggablePanel drag = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
		if (drag == null) return;
		UIPanel panel = drag.GetComponent<UIPanel>();
		Transform pt = panel.transform;
		Vector3 mid = new Vector3(panel.clipRange.x, panel.clipRange.y, 0f);
		Transform best = null;
		float bestDist = float.MaxValue;
		Transform t = transform;
		for (int i = 0; i < t.childCount; ++i)
		{
			Transform c = t.GetChild(i);
			if (!c.gameObject.activeInHierarchy) continue;
			float d = (pt.InverseTransformPoint(c.position) - mid).sqrMagnitude;
			if (d < bestDist) { bestDist = d; best = c; }
		}
		if (best == null) return;
		mCenteredObject = best.gameObject;
		Vector3 offset = pt.InverseTransformPoint(best.position) - mid;
		offset = Vector3.Scale(offset, drag.scale);
		offset.z = 0f;
		drag.MoveRelative(-offset);
		if (onFinished != null) onFinished();
	}
}
