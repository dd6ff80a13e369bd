// Stand-in for NGUI's layout components (UIGrid, UITable): they lay out their child objects in order,
// by name when sorted, leaving out inactive ones when hideInactive is set. Layout runs on Reposition(),
// at Start, and on the next Update after repositionNow is set.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	// Cells per row before a new one starts; 0 = one line.
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool sorted = false;
	public bool hideInactive = true;
	public bool repositionNow = false;

	void Start() { Reposition(); }

	void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	// Places the i-th child at its cell: left to right then down, from the origin.
	public void Reposition()
	{
		List<Transform> list = UITable.Children(transform, sorted, hideInactive);
		int x = 0, y = 0;
		foreach (Transform t in list)
		{
			float z = t.localPosition.z;
			t.localPosition = new Vector3(cellWidth * x, -cellHeight * y, z);
			if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
		}
	}
}

public class UITable : MonoBehaviour
{
	public delegate void OnReposition();

	// Items per row; 0 = a single column.
	public int columns = 0;
	public Vector2 padding = Vector2.zero;
	public bool sorted = false;
	public bool hideInactive = true;
	public bool repositionNow = false;
	public OnReposition onReposition;

	[System.NonSerialized] List<Transform> mChildren = new List<Transform>();

	// The children that take part in the layout, in layout order.
	public List<Transform> children
	{
		get
		{
			mChildren.Clear();
			mChildren.AddRange(Children(transform, sorted, hideInactive));
			return mChildren;
		}
	}

	internal static List<Transform> Children(Transform parent, bool sorted, bool hideInactive)
	{
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < parent.childCount; ++i)
		{
			Transform t = parent.GetChild(i);
			if (t == null || (hideInactive && !t.gameObject.activeSelf)) continue;
			list.Add(t);
		}
		if (sorted) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		return list;
	}

	void Start() { Reposition(); }

	void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	// Stacks the children by their widget bounds: each row below the previous one, each column right of
	// the previous one, padding around every item; then onReposition is called.
	public void Reposition()
	{
		List<Transform> list = children;
		int cols = columns > 0 ? columns : 1;
		int rows = (list.Count + cols - 1) / cols;
		Bounds[] bounds = new Bounds[list.Count];
		float[] colWidth = new float[cols];
		float[] rowHeight = new float[rows];
		for (int i = 0; i < list.Count; ++i)
		{
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(list[i]);
			Vector3 s = list[i].localScale;
			b.SetMinMax(Vector3.Scale(b.min, s), Vector3.Scale(b.max, s));
			bounds[i] = b;
			colWidth[i % cols] = Mathf.Max(colWidth[i % cols], b.size.x);
			rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], b.size.y);
		}
		float y = padding.y;
		for (int r = 0; r < rows; ++r)
		{
			float x = padding.x;
			for (int c = 0; c < cols && r * cols + c < list.Count; ++c)
			{
				int i = r * cols + c;
				Transform t = list[i];
				t.localPosition = new Vector3(x - bounds[i].min.x, -y - bounds[i].max.y, t.localPosition.z);
				x += colWidth[c] + padding.x * 2f;
			}
			y += rowHeight[r] + padding.y * 2f;
		}
		if (onReposition != null) onReposition();
	}
}
