// Stand-in for NGUI's NGUITools and NGUIMath: the static helpers the screens call, working on the
// UnityEngine stand-in's object tree (children, activation, layers, colours, widget bounds).
using System.Globalization;
using System.Text;
using UnityEngine;

public static class NGUITools
{
	// A new empty object under parent, at the parent's origin with unit scale and the parent's layer.
	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject();
		Attach(parent, go);
		return go;
	}

	// A copy of prefab under parent, placed at the parent's origin.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab) as GameObject;
		if (go != null) Attach(parent, go);
		return go;
	}

	static void Attach(GameObject parent, GameObject go)
	{
		if (parent == null) return;
		Transform t = go.transform;
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		go.layer = parent.layer;
	}

	// A new child object carrying a widget of type T.
	public static T AddWidget<T>(GameObject go) where T : UIWidget
	{
		GameObject child = AddChild(go);
		child.name = typeof(T).Name;
		return child.AddComponent<T>();
	}

	// A box collider sized to the widgets under go (in go's own space), so that the object can be clicked.
	public static BoxCollider AddWidgetCollider(GameObject go)
	{
		if (go == null) return null;
		BoxCollider box = go.GetComponent<BoxCollider>();
		if (box == null) box = go.AddComponent<BoxCollider>();
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(go.transform, go.transform);
		box.center = b.center;
		box.size = new Vector3(b.size.x, b.size.y, 0f);
		return box;
	}

	public static void SetActive(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}

	public static void SetActiveSelf(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}

	public static void SetActiveChildren(GameObject go, bool state)
	{
		if (go == null) return;
		Transform t = go.transform;
		for (int i = 0; i < t.childCount; ++i) t.GetChild(i).gameObject.SetActive(state);
	}

	public static bool GetActive(GameObject go)
	{
		return go != null && go.activeInHierarchy;
	}

	// Destroys obj; a game object is first taken out of its parent so that tables and grids stop counting it.
	public static void Destroy(Object obj)
	{
		if (obj == null) return;
		GameObject go = obj as GameObject;
		if (go != null) go.transform.parent = null;
		Object.Destroy(obj);
	}

	public static void SetLayer(GameObject go, int layer)
	{
		go.layer = layer;
		Transform t = go.transform;
		for (int i = 0; i < t.childCount; ++i) SetLayer(t.GetChild(i).gameObject, layer);
	}

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T comp = t.gameObject.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}

	// "root/child/grandchild" path of go.
	public static string GetHierarchy(GameObject go)
	{
		if (go == null) return "";
		StringBuilder sb = new StringBuilder(go.name);
		for (Transform t = go.transform.parent; t != null; t = t.parent) sb.Insert(0, t.name + "/");
		return sb.ToString();
	}

	// Six hex digits RRGGBB starting at offset; alpha is 1.
	public static Color ParseColor(string text, int offset)
	{
		int r = HexByte(text, offset), g = HexByte(text, offset + 2), b = HexByte(text, offset + 4);
		return new Color(r / 255f, g / 255f, b / 255f, 1f);
	}

	static int HexByte(string text, int at)
	{
		return int.Parse(text.Substring(at, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
	}

	// RRGGBB of c, the form ParseColor and the labels' [RRGGBB] colour tags read.
	public static string EncodeColor(Color c)
	{
		int r = Mathf.RoundToInt(Mathf.Clamp01(c.r) * 255f);
		int g = Mathf.RoundToInt(Mathf.Clamp01(c.g) * 255f);
		int b = Mathf.RoundToInt(Mathf.Clamp01(c.b) * 255f);
		return ((r << 16) | (g << 8) | b).ToString("X6", CultureInfo.InvariantCulture);
	}
}

public static class NGUIMath
{
	// 0xRRGGBBAA to a colour.
	public static Color HexToColor(uint val)
	{
		return new Color(((val >> 24) & 0xFF) / 255f, ((val >> 16) & 0xFF) / 255f, ((val >> 8) & 0xFF) / 255f, (val & 0xFF) / 255f);
	}

	// NGUI shifts by half a pixel only for Direct3D 9 renderers; nothing is rendered here, so positions stay as given.
	public static Vector3 ApplyHalfPixelOffset(Vector3 pos, Vector3 scale)
	{
		return pos;
	}

	public static Bounds CalculateRelativeWidgetBounds(Transform t)
	{
		return CalculateRelativeWidgetBounds(t, t);
	}

	// Bounds of the active widgets under child, expressed in root's local space; empty (zero) when there are none.
	public static Bounds CalculateRelativeWidgetBounds(Transform root, Transform child)
	{
		UIWidget[] widgets = child.GetComponentsInChildren<UIWidget>();
		bool any = false;
		Vector3 min = Vector3.zero, max = Vector3.zero;
		foreach (UIWidget w in widgets)
		{
			if (!w.enabled) continue;
			Vector2 lo, hi;
			w.GetLocalCorners(out lo, out hi);
			Transform wt = w.cachedTransform;
			for (int i = 0; i < 4; ++i)
			{
				Vector3 corner = new Vector3((i & 1) == 0 ? lo.x : hi.x, (i & 2) == 0 ? lo.y : hi.y, 0f);
				Vector3 p = root.InverseTransformPoint(wt.TransformPoint(corner));
				if (!any) { min = max = p; any = true; }
				else { min = Vector3.Min(min, p); max = Vector3.Max(max, p); }
			}
		}
		Bounds b = new Bounds((min + max) * 0.5f, Vector3.zero);
		if (any) b.size = max - min;
		return b;
	}
}
