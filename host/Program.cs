// The start: plays Unity's part for the client scripts (paths, the first scene's objects, the frame loop, scene loads)
// against the game-server stand-in, shows the screen as text and takes the user's input as typed commands.
//   Host [--connect] [--fresh]   --connect: use a server stand-in started on its own; --fresh: forget saved data first
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;

namespace Host
{
	public static class Program
	{
		const float FRAME = 1f / 30f;
		static string s_Level;

		public static int Main(string[] args)
		{
			Console.OutputEncoding = Encoding.UTF8;
			List<string> flags = new List<string>(args);
			string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GameHost");
			if (flags.Contains("--fresh") && Directory.Exists(root)) Directory.Delete(root, true);
			Application.SetRootFolder(root);
			Resources.SetRootFolder(Path.Combine(AppContext.BaseDirectory, "Resources"));
			// the resources also stand where the game looks for its files by path (Application.dataPath/Resources)
			string resources = Path.Combine(Application.dataPath, "Resources");
			Directory.CreateDirectory(Application.dataPath);
			if (!Directory.Exists(resources)) Directory.CreateSymbolicLink(resources, Path.Combine(AppContext.BaseDirectory, "Resources"));

			if (!flags.Contains("--connect"))
			{
				// the address the client's own server list names
				ServerConfig.Setup();
				ServerInfo server = ServerConfig.GetServerList().Count > 0 ? ServerConfig.GetServerList()[0] : null;
				int port = GameServer.GameServerStub.Start(server != null ? server.port : GameServer.Program.DEFAULT_PORT);
				Console.WriteLine("game server stand-in on 127.0.0.1:" + port);
			}

			Application.LoadLevel("OriginMain");
			Load("OriginMain");
			Frames(30);
			Console.WriteLine("commands: look | click PATH | type PATH TEXT | drag PATH DX DY [FRAMES] | tap X Z | frames N | quit");
			Console.Write("> ");
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				string[] words = line.Trim().Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0) { Console.Write("> "); continue; }
				switch (words[0])
				{
					case "quit":
						GameServer.GameServerStub.Stop();
						return 0;
					case "look":
						Console.Write(ScreenText.Describe());
						break;
					case "frames":
						Frames(words.Length > 1 ? int.Parse(words[1]) : 1);
						break;
					case "click":
						if (words.Length < 2) { Console.WriteLine("click PATH"); break; }
						Click(line.Trim().Substring(5).Trim());
						break;
					case "type":
						if (words.Length < 3) { Console.WriteLine("type PATH TEXT"); break; }
						Type(words[1], words[2]);
						break;
					case "drag":
						string[] d = line.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
						if (d.Length < 4) { Console.WriteLine("drag PATH DX DY [FRAMES]"); break; }
						Drag(d[1], float.Parse(d[2], CultureInfo.InvariantCulture), float.Parse(d[3], CultureInfo.InvariantCulture), d.Length > 4 ? int.Parse(d[4]) : 30);
						break;
					case "tap":
						string[] t = line.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
						if (t.Length < 3) { Console.WriteLine("tap X Z"); break; }
						Tap(float.Parse(t[1], CultureInfo.InvariantCulture), float.Parse(t[2], CultureInfo.InvariantCulture));
						break;
					default:
						Console.WriteLine("unknown command " + words[0]);
						break;
				}
				Console.Write("> ");
			}
			GameServer.GameServerStub.Stop();
			return 0;
		}

		static void Load(string level)
		{
			s_Level = level;
			if (!Scenes.Build(level)) Console.WriteLine("(no objects known for level " + level + ")");
		}

		/// <summary>Runs n frames at the pace of real time (the server answers in real time), building each level the game loads.</summary>
		static void Frames(int n)
		{
			for (int i = 0; i < n; i++)
			{
				Stopwatch watch = Stopwatch.StartNew();
				FrameLoop.Tick(FRAME);
				if (Application.loadedLevelName != s_Level) Load(Application.loadedLevelName);
				TellEffects();
				int rest = (int)(FRAME * 1000) - (int)watch.ElapsedMilliseconds;
				if (rest > 0) Thread.Sleep(rest);
			}
		}

		static readonly HashSet<UnityEngine.Object> s_Effects = new HashSet<UnityEngine.Object>();

		/// <summary>An effect that starts playing is told as it starts (most last a second or two, less than a command's frames).</summary>
		static void TellEffects()
		{
			foreach (EffectTime effect in UnityEngine.Object.FindObjectsOfType(typeof(EffectTime)))
				if (s_Effects.Add(effect)) Console.WriteLine("(effect " + ScreenText.PathOf(effect.transform) + ")");
			s_Effects.RemoveWhere(e => e == null);
		}

		static void Click(string path)
		{
			GameObject go = ScreenText.Find(path);
			if (go == null) { Console.WriteLine("no active object " + path); return; }
			UICamera.Click(go);
			Frames(30);
		}

		/// <summary>Presses the pointer on the object, pushes it by (dx, dy) screen pixels and holds it there for the frames,
		/// then lets go (the joystick: UILayer/MainUI(Clone)/JoystickAnchor/VirtualJoystick).</summary>
		static void Drag(string path, float dx, float dy, int frames)
		{
			GameObject go = ScreenText.Find(path);
			if (go == null) { Console.WriteLine("no active object " + path); return; }
			UICamera.Press(go, true);
			UICamera.Drag(go, new Vector2(dx, dy));
			Frames(frames);
			UICamera.Press(go, false);
			Frames(5);
		}

		/// <summary>A tap (mouse button down one frame, up the next) on the screen point where the world camera shows the
		/// ground point (x, z).</summary>
		static void Tap(float x, float z)
		{
			Camera cam = LayerManager.Instance.getWorldCamera();
			Vector3 screen = cam != null ? cam.WorldToScreenPoint(new Vector3(x, 0f, z)) : Vector3.zero;
			if (cam == null || screen.z <= 0f) { Console.WriteLine("the ground point is not in view"); return; }
			Input.mousePosition = screen;
			Input.SetMouseButton(0, true);
			Frames(1);
			Input.SetMouseButton(0, false);
			Frames(30);
		}

		/// <summary>Focuses the input, as a tap on it does, deletes what it holds and types text into it during one frame.</summary>
		static void Type(string path, string text)
		{
			GameObject go = ScreenText.Find(path);
			if (go == null || go.GetComponent<UIInput>() == null) { Console.WriteLine("no active input " + path); return; }
			UICamera.Click(go);
			Input.inputString = new string('\b', go.GetComponent<UIInput>().text.Length) + text;
			Frames(30);
		}
	}
}
