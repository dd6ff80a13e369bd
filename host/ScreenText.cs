// The screen as text: what is drawn when nothing is drawn. Lists the active objects that show text or take clicks,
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
			foreach (Transform child in Children(t)) Walk(child, path + "/" + child.name, lines);
		}

		/// <summary>A button, or any object with a component that handles the click message (tabs, check boxes, ...).</summary>
		static bool TakesClicks(GameObject go)
		{
			if (go.GetComponent<UIButton>() != null || go.GetComponent<UIEventListener>() != null) return true;
			foreach (Component c in go.GetComponents<Component>())
				if (c != null && c.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
					return true;
			return false;
		}

		static List<Transform> Children(Transform t)
		{
			List<Transform> list = new List<Transform>();
			for (int i = 0; i < t.childCount; i++) list.Add(t.GetChild(i));
			return list;
		}

		/// <summary>The active object at path ("Root/Child/..."), as Describe writes it.</summary>
		public static GameObject Find(string path)
		{
			return GameObject.Find("/" + path.TrimStart('/'));
		}
	}
}
