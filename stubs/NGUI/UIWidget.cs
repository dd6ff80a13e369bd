// Stand-in for NGUI's widgets (UIWidget, UISprite, UISlicedSprite, UIFilledSprite, UITexture): each keeps
// its colour, alpha, pivot, sprite or texture; nothing is drawn. As in NGUI 2, a widget's size in pixels is
// its transform's local scale times its relativeSize.
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft = 0, Left = 3, Center = 4 }

	public Color color = Color.white;
	public Pivot pivot = Pivot.Center;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}

	public Transform cachedTransform { get { return transform; } }

	// The panel that holds this widget: the nearest UIPanel up the tree.
	public UIPanel panel { get { return NGUITools.FindInParents<UIPanel>(gameObject); } }

	// Size in units of the local scale.
	public virtual Vector2 relativeSize { get { return Vector2.one; } }

	// Nothing is drawn, so there is nothing to redraw.
	public void MarkAsChanged() { }

	// The widget's rectangle in its local space, placed around the pivot.
	internal void GetLocalCorners(out Vector2 min, out Vector2 max)
	{
		int p = (int)pivot;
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
	}
}

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName;
	[SerializeField] float mFillAmount = 1f;

	// Part of the sprite shown, 0..1.
	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); }
	}

	// Scales the widget to its sprite's size in the atlas, in whole pixels.
	public override void MakePixelPerfect()
	{
		UIAtlas.Sprite sp = atlas != null ? atlas.GetSprite(spriteName) : null;
		if (sp != null) transform.localScale = new Vector3(sp.outer.width, sp.outer.height, 1f);
		base.MakePixelPerfect();
	}
}

public class UISlicedSprite : UISprite { }

public class UIFilledSprite : UISprite { }

public class UITexture : UIWidget
{
	public Texture mainTexture;
	public Shader shader;
}
