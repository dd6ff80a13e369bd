// Stands in for NGUI's widgets (UIWidget, UISprite, UISlicedSprite, UIFilledSprite, UITexture): each keeps
// its colour, alpha, pivot, sprite or texture; nothing is drawn. As in NGUI 2, a widget's size in pixels is
// its transform's local scale times its relativeSize.
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	[SerializeField] Color mColor = Color.white;
	[SerializeField] Pivot mPivot = Pivot.Center;
	[System.NonSerialized] bool mChanged = true;

	public Color color
	{
		get { return mColor; }
		set { if (mColor != value) { mColor = value; MarkAsChanged(); } }
	}

	public float alpha
	{
		get { return mColor.a; }
		set { Color c = mColor; c.a = value; color = c; }
	}

	public Pivot pivot
	{
		get { return mPivot; }
		set { if (mPivot != value) { mPivot = value; MarkAsChanged(); } }
	}

	public Transform cachedTransform { get { return transform; } }

	// The panel that holds this widget: the nearest UIPanel up the tree.
	public UIPanel panel { get { return NGUITools.FindInParents<UIPanel>(gameObject); } }

	// Size in units of the local scale.
	public virtual Vector2 relativeSize { get { return Vector2.one; } }

	// Set whenever something visible changed; the panel's Refresh sets it again.
	public bool isChanged { get { return mChanged; } }

	public void MarkAsChanged() { mChanged = true; }

	// The widget's rectangle in its local space, placed around the pivot.
	internal void GetLocalCorners(out Vector2 min, out Vector2 max)
	{
		int p = (int)mPivot;
		float fx = (p % 3) * 0.5f;      // 0 left, 0.5 centre, 1 right
		float fy = (p / 3) * 0.5f;      // 0 top, 0.5 middle, 1 bottom
		Vector2 s = relativeSize;
		min = new Vector2(-fx * s.x, (fy - 1f) * s.y);
		max = new Vector2((1f - fx) * s.x, fy * s.y);
	}

	// Snaps position and scale to whole pixels.
	public virtual void MakePixelPerfect()
	{
		Transform t = transform;
		Vector3 s = t.localScale;
		t.localScale = new Vector3(Mathf.Round(s.x), Mathf.Round(s.y), 1f);
		Vector3 pos = t.localPosition;
		t.localPosition = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), Mathf.Round(pos.z));
		MarkAsChanged();
	}
}

public class UISprite : UIWidget
{
	[SerializeField] UIAtlas mAtlas;
	[SerializeField] string mSpriteName;
	[SerializeField] float mFillAmount = 1f;

	public UIAtlas atlas
	{
		get { return mAtlas; }
		set { if (mAtlas != value) { mAtlas = value; MarkAsChanged(); } }
	}

	public string spriteName
	{
		get { return mSpriteName; }
		set { if (mSpriteName != value) { mSpriteName = value; MarkAsChanged(); } }
	}

	// Part of the sprite shown, 0..1.
	public float fillAmount
	{
		get { return mFillAmount; }
		set { float v = Mathf.Clamp01(value); if (mFillAmount != v) { mFillAmount = v; MarkAsChanged(); } }
	}

	// Scales the widget to its sprite's size in the atlas, in whole pixels.
	public override void MakePixelPerfect()
	{
		UIAtlas.Sprite sp = mAtlas != null ? mAtlas.GetSprite(mSpriteName) : null;
		if (sp != null) transform.localScale = new Vector3(sp.outer.width, sp.outer.height, 1f);
		base.MakePixelPerfect();
	}
}

public class UISlicedSprite : UISprite { }

public class UIFilledSprite : UISprite { }

public class UITexture : UIWidget
{
	[SerializeField] Texture mTexture;
	[SerializeField] Shader mShader;

	public Texture mainTexture
	{
		get { return mTexture; }
		set { if (mTexture != value) { mTexture = value; MarkAsChanged(); } }
	}

	public Shader shader
	{
		get { return mShader; }
		set { if (mShader != value) { mShader = value; MarkAsChanged(); } }
	}
}
