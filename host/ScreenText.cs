// The screen as text: what is drawn when nothing is drawn. Lists the active objects that show text, take clicks or play an effect,
// by their object path, grouped under their root (a window, a layer).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Host
{
	public static class ScreenText
	{
		public static string Describe()
		{
			StringBuilder text = new StringBuilder();
			foreach (Transform t in (Transform[])Object.FindObjectsOfType(typeof(Transform)))
			{
				if (t.parent != null) continue;
				StringBuilder lines = new StringBuilder();
				Walk(t, t.name, lines);
				text.Append("[" + t.name + "]\n").Append(lines);
			}
			return text.Length > 0 ? text.ToString() : "(nothing shown)\n";
		}

		static void Walk(Transform t, string path, StringBuilder lines)
		{
			GameObject go = t.gameObject;
			if (!go.activeInHierarchy) return;
			UILabel label = go.GetComponent<UILabel>();
			UIInput input = go.GetComponent<UIInput>();
			if (input != null) lines.Append("  input  " + path + " = \"" + input.text + "\"\n");
			else if (label != null && !string.IsNullOrEmpty(label.text)) lines.Append("  label  " + path + ": " + label.text + "\n");
			if (input == null && TakesClicks(go))
				lines.Append("  button " + path + "\n");
			if (Plays(go)) lines.Append("  effect " + path + "\n");
			List<Transform> children = Children(t);
			for (int i = 0; i < children.Count; i++) Walk(children[i], path + "/" + Segment(children, i), lines);
		}

		/// <summary>A button, or any object with a component that handles the click message (tabs, check boxes, ...).</summary>
		static bool TakesClicks(GameObject go)
		{
			if (go.GetComponent<UIButton>() != null || go.GetComponent<UIEventListener>() != null) return true;
			foreach (Component c in go.GetComponents<Component>())
				for (Type type = c == null ? null : c.GetType(); type != null; type = type.BaseType)
					if (type.GetMethod("OnClick", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null) != null)
						return true;
			return false;
		}

		/// <summary>An effect on the screen (an object with its life span, EffectTime).</summary>
		static bool Plays(GameObject go)
		{
			foreach (Component c in go.GetComponents<Component>())
				if (c != null && c.GetType().Name == "EffectTime") return true;
			return false;
		}

		/// <summary>The object's path as Describe writes it.</summary>
		public static string PathOf(Transform t)
		{
			if (t.parent == null) return t.name;
			List<Transform> siblings = Children(t.parent);
			return PathOf(t.parent) + "/" + Segment(siblings, siblings.IndexOf(t));
		}

		static List<Transform> Children(Transform t)
		{
			List<Transform> list = new List<Transform>();
			for (int i = 0; i < t.childCount; i++) list.Add(t.GetChild(i));
			return list;
		}

		/// <summary>A child's name in a path; "Name[2]" for the second of the siblings that share its name.</summary>
		static string Segment(List<Transform> siblings, int index)
		{
			string name = siblings[index].name;
			int same = 0, nth = 0;
			for (int i = 0; i < siblings.Count; i++)
			{
				if (siblings[i].name != name) continue;
				same++;
				if (i <= index) nth = same;
			}
			return same > 1 ? name + "[" + nth + "]" : name;
		}

		/// <summary>The active object at path ("Root/Child/...", "Name[2]" for the second sibling of that name), as Describe
		/// writes it.</summary>
		public static GameObject Find(string path)
		{
			Transform at = null;
			foreach (string part in path.Trim('/').Split('/'))
			{
				string name = part;
				int nth = 1;
				int open = part.LastIndexOf('[');
				if (part.EndsWith("]") && open > 0 && int.TryParse(part.Substring(open + 1, part.Length - open - 2), out nth)) name = part.Substring(0, open);
				else nth = 1;
				List<Transform> candidates = new List<Transform>();
				if (at == null)
				{
					foreach (Transform t in (Transform[])Object.FindObjectsOfType(typeof(Transform)))
						if (t.parent == null && t.name == name) candidates.Add(t);
				}
				else
				{
					foreach (Transform t in Children(at))
						if (t.name == name) candidates.Add(t);
				}
				if (candidates.Count < nth) return null;
				at = candidates[nth - 1];
			}
			return at != null && at.gameObject.activeInHierarchy ? at.gameObject : null;
		}
	}
}
