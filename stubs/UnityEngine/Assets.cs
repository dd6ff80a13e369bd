// Stand-in for Unity's asset loading (Resources, TextAsset, AsyncOperation): Resources.Load reads the project's
// resources folder (a settable root); art that is missing comes back as a blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] m_Bytes;
		public TextAsset(byte[] bytes) { m_Bytes = bytes; }
		public byte[] bytes { get { return m_Bytes; } }
		public string text { get { return Encoding.UTF8.GetString(m_Bytes); } }
		public override string ToString() { return text; }
	}

	// level loads and asset unloads are done at once here, so every operation is already finished
	public class AsyncOperation : YieldInstruction
	{
		internal AsyncOperation() { }
		public float progress { get { return 1f; } }
		public bool allowSceneActivation { get; set; } = true;
	}

	public static class Resources
	{
		static string s_Root;
		static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();
		static readonly string[] s_TextExt = { ".txt", ".xml", ".json", ".bytes", ".csv", ".html", ".yaml" };
		static readonly string[] s_ImageExt = { ".png", ".jpg", ".jpeg" };

		/// <summary>The folder Resources.Load reads; by default the Resources folder under Application.dataPath.</summary>
		public static void SetRootFolder(string folder) { s_Root = folder; s_Loaded.Clear(); }
		static string Root { get { return s_Root ?? Path.Combine(Application.dataPath, "Resources"); } }

		public static Object Load(string path, Type systemTypeInstance)
		{
			string key = systemTypeInstance.FullName + ":" + path;
			if (s_Loaded.TryGetValue(key, out Object cached) && cached) return cached;
			Object asset = Read(path, systemTypeInstance);
			if (asset != null) s_Loaded[key] = asset;
			return asset;
		}

		static Object Read(string path, Type type)
		{
			string file = Path.Combine(Root, path.Replace('/', Path.DirectorySeparatorChar));
			string dir = Path.GetDirectoryName(file), stem = Path.GetFileName(file);
			string assetName = Path.GetFileName(path);
			if (Directory.Exists(dir))
				foreach (string f in Directory.GetFiles(dir, stem + ".*"))
				{
					string ext = Path.GetExtension(f).ToLowerInvariant();
					if (ext == ".prefab" && (type == typeof(Object) || type == typeof(GameObject)))
						return Prefab.Read(File.ReadAllText(f), assetName);
					if (ext == ".prefab" && typeof(Component).IsAssignableFrom(type))
						return Prefab.Read(File.ReadAllText(f), assetName).GetComponent(type);
					if (Array.IndexOf(s_TextExt, ext) >= 0 && type.IsAssignableFrom(typeof(TextAsset)))
						return new TextAsset(File.ReadAllBytes(f)) { name = assetName };
					if (Array.IndexOf(s_ImageExt, ext) >= 0 && type.IsAssignableFrom(typeof(Texture2D)))
					{
						Texture2D t = new Texture2D(2, 2) { name = assetName };
						t.LoadImage(File.ReadAllBytes(f));
						return t;
					}
				}
			// missing art: a blank placeholder of the asked type (text data stays missing); an object carries the Animation
			// that the scripts look up on a model
			if (type == typeof(TextAsset)) return null;
			if (type == typeof(Object) || type == typeof(GameObject))
			{
				GameObject blank = new GameObject(assetName, true);
				blank.AddComponent<Animation>();
				return blank;
			}
			if (type.IsAssignableFrom(typeof(Texture2D))) return new Texture2D(2, 2) { name = assetName };
			if (typeof(Component).IsAssignableFrom(type))
			{
				GameObject go = new GameObject(assetName, true);
				return go.AddComponent(type);
			}
			if (type.IsAbstract) return null;
			Object o = (Object)FrameLoop.Create(type);
			o.name = assetName;
			return o;
		}

		public static void UnloadAsset(Object assetToUnload)
		{
			foreach (KeyValuePair<string, Object> kv in new List<KeyValuePair<string, Object>>(s_Loaded))
				if (ReferenceEquals(kv.Value, assetToUnload)) s_Loaded.Remove(kv.Key);
		}
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}
}
