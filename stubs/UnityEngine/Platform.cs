// Stand-in for Unity's platform services (Application, Screen, SystemInfo, PlayerPrefs, Input, Random) on a desktop
// player: paths live under a folder the start sets, PlayerPrefs are kept in a file, and no input device is attached.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace UnityEngine
{
	public enum DeviceType { Desktop = 3 }

	public static class Application
	{
		static string s_Root = Path.Combine(AppContext.BaseDirectory, "UnityData");

		/// <summary>Sets the folder under which dataPath (Data), persistentDataPath (Persistent) and the Resources folder live.</summary>
		public static void SetRootFolder(string folder) { s_Root = folder; PlayerPrefs.Unload(); }

		public static RuntimePlatform platform
		{
			get
			{
				if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) return RuntimePlatform.WindowsPlayer;
				if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX)) return RuntimePlatform.OSXPlayer;
				return RuntimePlatform.LinuxPlayer;
			}
		}
		public static string dataPath { get { return Path.Combine(s_Root, "Data"); } }
		public static string persistentDataPath
		{
			get { string p = Path.Combine(s_Root, "Persistent"); Directory.CreateDirectory(p); return p; }
		}

		public static string loadedLevelName { get; private set; } = "";
		/// <summary>Set by the start: builds a level's objects as its scene file holds them, during the load (a level
		/// whose objects it builds later, after the frame, it leaves alone).</summary>
		public static Action<string> levelBuilder;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			FrameLoop.UnloadScene();
			if (levelBuilder != null) levelBuilder(name);
		}
		public static AsyncOperation LoadLevelAsync(string name)
		{
			LoadLevel(name);
			return new AsyncOperation();
		}
		public static void Quit() { Debug.Log("Application.Quit"); }
	}

	public static class Screen
	{
		public static int width { get; } = 1280;
		public static int height { get; } = 720;
	}

	public static class SystemInfo
	{
		public static string deviceModel { get { return "PC"; } }
		public static string deviceName { get { return Environment.MachineName; } }
		public static DeviceType deviceType { get { return DeviceType.Desktop; } }
		public static string deviceUniqueIdentifier
		{
			get
			{
				// stable per machine: a hash of the machine name
				uint h = 2166136261;
				foreach (char c in Environment.MachineName) h = (h ^ c) * 16777619;
				return h.ToString("x8");
			}
		}
		public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
		public static string processorType { get { return RuntimeInformation.ProcessArchitecture.ToString(); } }
		public static int processorCount { get { return Environment.ProcessorCount; } }
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); } }
		// no graphics device: nothing is drawn
		public static string graphicsDeviceName { get { return "None"; } }
		public static string graphicsDeviceVendor { get { return "None"; } }
		public static int graphicsDeviceVendorID { get { return 0; } }
		public static string graphicsDeviceVersion { get { return "None"; } }
		public static int graphicsMemorySize { get { return 0; } }
		public static int graphicsPixelFillrate { get { return 0; } }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> s_Values;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		// one entry a line: key and value, each with \ and line breaks escaped, split by a tab
		static Dictionary<string, string> Values
		{
			get
			{
				if (s_Values != null) return s_Values;
				s_Values = new Dictionary<string, string>();
				if (File.Exists(FilePath))
					foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
					{
						int tab = line.IndexOf('\t');
						if (tab > 0) s_Values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
					}
				return s_Values;
			}
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			StringBuilder b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
				char c = s[++i];
				b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return b.ToString();
		}
		internal static void Unload() { s_Values = null; }

		public static void SetString(string key, string value) { Values[key] = value ?? ""; Save(); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out string v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
		public static void Save()
		{
			StringBuilder b = new StringBuilder();
			foreach (KeyValuePair<string, string> kv in Values) b.Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value)).Append('\n');
			File.WriteAllText(FilePath, b.ToString(), Encoding.UTF8);
		}
	}

	public static class Input
	{
		static readonly HashSet<int> s_Buttons = new HashSet<int>(), s_PrevButtons = new HashSet<int>();

		/// <summary>No device is attached: the start or a test presses the mouse buttons and moves the mouse.</summary>
		public static void SetMouseButton(int button, bool down) { if (down) s_Buttons.Add(button); else s_Buttons.Remove(button); }
		internal static void EndFrame() { s_PrevButtons.Clear(); s_PrevButtons.UnionWith(s_Buttons); inputString = ""; }

		/// <summary>The characters typed this frame; the start or a test sets it, each frame clears it.</summary>
		public static string inputString { get; set; } = "";

		public static Vector3 mousePosition { get; set; }
		public static bool GetMouseButton(int button) { return s_Buttons.Contains(button); }
		public static bool GetMouseButtonUp(int button) { return !s_Buttons.Contains(button) && s_PrevButtons.Contains(button); }
		// no keyboard or joystick is attached: no key is ever held or pressed, every axis rests at 0
		public static bool GetKey(KeyCode key) { return false; }
		public static bool GetKeyDown(KeyCode key) { return false; }
		public static float GetAxis(string axisName) { return 0f; }
	}

	public static class Random
	{
		static readonly System.Random s_Random = new System.Random();
		public static float value { get { return (float)s_Random.NextDouble(); } }
		public static float Range(float min, float max) { return min + (float)s_Random.NextDouble() * (max - min); }
		public static int Range(int min, int max) { return max <= min ? min : s_Random.Next(min, max); }
	}
}
