// Stand-in for Unity's prefab assets: a prefab ships as a JSON text file "<name>.prefab" under the resources
// folder and is read into a dormant object tree (an asset: nothing of it runs until it is instantiated).
//   { "name": "Window", "active": true, "layer": 5, "position": [0, 0, 0], "scale": [1, 1, 1],
//     "components": [ { "type": "UILabel", "text": "OK", "depth": 3 }, { "type": "UIButtonMessage", "target": "@" } ],
//     "children": [ { "name": "OkBtn", ... } ] }
// A component's other keys set its fields (or properties) by name. "@" names an object of the same prefab by its
// path from the root ("@" is the root, "@OkBtn/Label" a child); a field of a component type gets that object's
// component of the field's type. Arrays fill arrays, lists and vectors/colours ([r, g, b, a]); strings fill enums.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	internal static class Prefab
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal static GameObject Read(string json, string name)
		{
			using (JsonDocument doc = JsonDocument.Parse(json))
			{
				List<KeyValuePair<Component, JsonElement>> pending = new List<KeyValuePair<Component, JsonElement>>();
				GameObject root = Node(doc.RootElement, name, null, pending);
				foreach (KeyValuePair<Component, JsonElement> p in pending)
					foreach (JsonProperty f in p.Value.EnumerateObject())
						if (f.Name != "type") Set(p.Key, f.Name, f.Value, root);
				return root;
			}
		}

		static GameObject Node(JsonElement e, string name, Transform parent, List<KeyValuePair<Component, JsonElement>> pending)
		{
			JsonElement v;
			GameObject go = new GameObject(e.TryGetProperty("name", out v) ? v.GetString() : name, true);
			if (e.TryGetProperty("active", out v)) go.m_ActiveSelf = v.GetBoolean();
			if (e.TryGetProperty("layer", out v)) go.layer = v.GetInt32();
			if (parent != null) go.transform.SetParentRaw(parent);
			if (e.TryGetProperty("position", out v)) go.transform.localPosition = (Vector3)Value(typeof(Vector3), v, null);
			if (e.TryGetProperty("scale", out v)) go.transform.localScale = (Vector3)Value(typeof(Vector3), v, null);
			if (e.TryGetProperty("components", out v))
				foreach (JsonElement c in v.EnumerateArray())
				{
					string typeName = c.GetProperty("type").GetString();
					Type type = FindType(typeName);
					if (type == null) throw new Exception("prefab " + name + ": no component type " + typeName);
					pending.Add(new KeyValuePair<Component, JsonElement>(go.AddComponent(type), c));
				}
			if (e.TryGetProperty("children", out v))
				foreach (JsonElement c in v.EnumerateArray()) Node(c, "GameObject", go.transform, pending);
			return go;
		}

		/// <summary>The component class of that name, in a loaded assembly or one that a loaded assembly references (a
		/// plug-in that nothing has touched yet is not loaded).</summary>
		static Type FindType(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(name, false);
				if (t != null && typeof(Component).IsAssignableFrom(t)) return t;
			}
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				foreach (AssemblyName r in a.GetReferencedAssemblies())
				{
					Type t;
					try { t = Assembly.Load(r).GetType(name, false); }
					catch (System.IO.IOException) { continue; }
					if (t != null && typeof(Component).IsAssignableFrom(t)) return t;
				}
			}
			return null;
		}

		static void Set(Component c, string member, JsonElement value, GameObject root)
		{
			for (Type t = c.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(member, Members | BindingFlags.DeclaredOnly);
				if (f != null) { f.SetValue(c, Value(f.FieldType, value, root)); return; }
				PropertyInfo p = t.GetProperty(member, Members | BindingFlags.DeclaredOnly);
				if (p != null && p.CanWrite) { p.SetValue(c, Value(p.PropertyType, value, root)); return; }
			}
			throw new Exception("prefab: " + c.GetType().Name + " has no member " + member);
		}

		static object Value(Type type, JsonElement v, GameObject root)
		{
			if (v.ValueKind == JsonValueKind.Null) return null;
			if (v.ValueKind == JsonValueKind.String && v.GetString().StartsWith("@") && typeof(Object).IsAssignableFrom(type))
			{
				string path = v.GetString().Substring(1);
				Transform t = path.Length == 0 ? root.transform : root.transform.Find(path);
				if (t == null) throw new Exception("prefab " + root.name + ": no object " + path);
				if (type == typeof(GameObject)) return t.gameObject;
				return t.gameObject.GetComponent(type);
			}
			if (type.IsEnum) return Enum.Parse(type, v.GetString());
			if (type == typeof(string)) return v.GetString();
			if (type == typeof(bool)) return v.GetBoolean();
			if (v.ValueKind == JsonValueKind.Number) return Convert.ChangeType(v.GetDouble(), type);
			if (v.ValueKind == JsonValueKind.Array)
			{
				List<JsonElement> items = new List<JsonElement>(v.EnumerateArray());
				float F(int i) { return i < items.Count ? items[i].GetSingle() : (type == typeof(Color) ? 1f : 0f); }
				if (type == typeof(Vector2)) return new Vector2(F(0), F(1));
				if (type == typeof(Vector3)) return new Vector3(F(0), F(1), F(2));
				if (type == typeof(Color)) return new Color(F(0), F(1), F(2), F(3));
				if (type.IsArray)
				{
					Array a = Array.CreateInstance(type.GetElementType(), items.Count);
					for (int i = 0; i < items.Count; i++) a.SetValue(Value(type.GetElementType(), items[i], root), i);
					return a;
				}
				IList list = (IList)Activator.CreateInstance(type);
				Type item = type.GetGenericArguments()[0];
				foreach (JsonElement i in items) list.Add(Value(item, i, root));
				return list;
			}
			throw new Exception("prefab: cannot read " + v + " as " + type.Name);
		}
	}
}
