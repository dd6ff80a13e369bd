using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

// The game as the host starts it, for the tests: loading screen, login screen, role screen, main city; against the
// game-server stand-in on a free port, with the client's server list pointed at it. A test class derives from it.
public class Play : System.IDisposable
{
	protected const string LOGIN = "LoginManager/ServerPanel/ServerStartPanel/";
	protected const string ROLE = "UILayer/CreateRole(Clone)/";

	static string s_Level;
	string _root;

	/// <summary>The session ends as the game ends it: the modules the game keeps open by name across scenes (the role
	/// screen, the main menu, ...) closed, the world's view destroyed, then the game's exit (the link dropped); so the next
	/// start begins afresh.</summary>
	public void Dispose()
	{
		System.Collections.Generic.Dictionary<string, GameObject> modules = (System.Collections.Generic.Dictionary<string, GameObject>)typeof(ModuleManager)
			.GetField("_moduleDic", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(ModuleManager.Instance);
		foreach (string name in new System.Collections.Generic.List<string>(modules.Keys)) ModuleManager.Instance.CloseModule(name);
		if (WorldManager.Instance.GetWorldView() != null)
		{
			WorldManager.KeepSceneMode = false;
			WorldManager.Instance.HideScene();
			WorldManager.KeepSceneMode = true;
		}
		ExitGameScript.Instance.HanderExitGame();
		GameServer.GameServerStub.Stop();
		try { Directory.Delete(_root, true); } catch (IOException) { }
	}

	/// <summary>A fresh client (own data and persistent folders, resources copied with the server list and the web roots
	/// naming the stand-in's port), the first scene built and run until the login screen shows. As in a new run of the game, the
	/// first entry into the world is still to come (another test may have entered it in this process).</summary>
	protected void StartClient()
	{
		Setup.Client();
		WorldView.FirstEnter = true;
		int port = GameServer.GameServerStub.Start(0, Path.Combine(Setup.Root, "Data", "StaticData"));
		string root = _root = Path.Combine(Path.GetTempPath(), "StartTests-" + System.Guid.NewGuid().ToString("N"));
		string resources = Path.Combine(root, "Data", "Resources");
		foreach (string file in Directory.GetFiles(Path.Combine(Setup.Root, "Data", "Resources"), "*", SearchOption.AllDirectories))
		{
			string to = Path.Combine(resources, Path.GetRelativePath(Path.Combine(Setup.Root, "Data", "Resources"), file));
			Directory.CreateDirectory(Path.GetDirectoryName(to));
			File.Copy(file, to);
		}
		string list = Path.Combine(resources, "Setting", "ServerList.txt");
		File.WriteAllText(list, File.ReadAllText(list).Replace("\"port\": 8000", "\"port\": " + port));
		string setting = Path.Combine(resources, "Setting", "GameSetting.txt");
		File.WriteAllText(setting, File.ReadAllText(setting).Replace("127.0.0.1:8000", "127.0.0.1:" + port));
		Application.SetRootFolder(root);
		Resources.SetRootFolder(resources);
		Application.LoadLevel("OriginMain");
		s_Level = "OriginMain";
		Host.Scenes.Build(s_Level);
		Until(() => Find(LOGIN + "StartGameBtn") != null);
	}

	/// <summary>Runs frames (a short pause after each: the server answers in real time), building each level the game loads,
	/// until done; at most thirty seconds.</summary>
	protected static void Until(System.Func<bool> done)
	{
		System.DateTime end = System.DateTime.UtcNow.AddSeconds(30);
		while (!done() && System.DateTime.UtcNow < end)
		{
			FrameLoop.Tick(1f / 30f);
			if (Application.loadedLevelName != s_Level)
			{
				s_Level = Application.loadedLevelName;
				Host.Scenes.Build(s_Level);
			}
			Thread.Sleep(2);
		}
		Assert.True(done());
	}

	protected static GameObject Find(string path)
	{
		return GameObject.Find("/" + path);
	}

	protected static void Click(string path)
	{
		UICamera.Click(Find(path));
	}

	/// <summary>Focuses the input, deletes what it holds and types text, as the host's type does.</summary>
	protected static void Type(string path, string text)
	{
		UICamera.Click(Find(path));
		Input.inputString = new string('\b', Find(path).GetComponent<UIInput>().text.Length) + text;
		FrameLoop.Tick(1f / 30f);
	}

	protected static string Text(string path)
	{
		return Find(path).GetComponent<UILabel>().text;
	}

	/// <summary>Types the account on the login screen and starts: the role screen of the new account shows.</summary>
	protected static void LogIn(string account)
	{
		FrameLoop.Tick(1f / 30f);
		Find(LOGIN + "Account/NameInput").GetComponent<UIInput>().text = account;
		FrameLoop.Tick(1f / 30f);
		Click(LOGIN + "StartGameBtn");
		Until(() => Find(ROLE + "ChoseRole/BeginGameBtn") != null && Text(ROLE + "ChoseRole/InputName/NameInput/Label") != "");
	}

	/// <summary>Asks for the name on the role screen; true when it passed (the pet choice shows).</summary>
	protected static bool TryName(string name)
	{
		Find(ROLE + "ChoseRole/InputName/NameInput").GetComponent<UIInput>().text = name;
		Click(ROLE + "ChoseRole/BeginGameBtn");
		Until(() => Find(ROLE + "SelectPetPanel") != null || Find(ROLE + "ChoseRole/BeginGameBtn") != null);
		return Find(ROLE + "SelectPetPanel") != null;
	}

	/// <summary>Picks the first pet and enters: the world scene's hero and the main UI show.</summary>
	protected static void PickPetAndEnter()
	{
		Until(() => Find(ROLE + "SelectPetPanel/PetView(Clone)") != null);
		Click(ROLE + "SelectPetPanel/PetView(Clone)");
		FrameLoop.Tick(1f / 30f);
		Click(ROLE + "SelectPetPanel/BeginGameBtn");
		Until(() => Find("WorldLayer/hero/PlayerHUD/Table/Mark_1/NpcNameLabel2") != null && Find("UILayer/MainUI(Clone)/MainUIObject") != null);
	}

	/// <summary>A new account logs in, names its role and enters the main city with the first pet.</summary>
	protected void EnterCity(string account, string nickname)
	{
		StartClient();
		LogIn(account);
		Assert.True(TryName(nickname));
		PickPetAndEnter();
	}

	/// <summary>Whether a tip that starts with text stands on the screen.</summary>
	protected static bool TipShown(string text)
	{
		foreach (Transform t in Find("UILayer").GetComponentsInChildren<Transform>())
		{
			UILabel label = t.GetComponent<UILabel>();
			if (t.name == "TipLabelPrefab(Clone)" && label != null && label.text.StartsWith(text)) return true;
		}
		return false;
	}

	/// <summary>A second game connection to the server stand-in (another player), sending requests in the client's
	/// framing (its answers are left unread).</summary>
	protected sealed class OtherClient : System.IDisposable
	{
		readonly System.Net.Sockets.TcpClient _client = new System.Net.Sockets.TcpClient("127.0.0.1", GameServer.GameServerStub.Port);
		int _serial;

		public void Send(string action, params object[] args)
		{
			cn.gecko.broadcast.GeneralRequest request = new cn.gecko.broadcast.GeneralRequest();
			request.action = action;
			request.xparams = new System.Collections.Generic.List<object>(args);
			request.serial = ++_serial;
			byte[] data = com.obrevel.xy.proto.ProtobufUtilsNet.packIntoData(request);
			ProtoByteArray body = new ProtoByteArray();
			body.WriteUTF(GameServer.GameServerStub.SERVICE_ID);
			body.WriteUnsignedInt(0);
			body.WriteBytes(data, 0, data.Length);
			byte[] b = body.ToArray();
			ProtoByteArray packet = new ProtoByteArray();
			packet.WriteUnsignedInt((uint)(HaConnector.HEADER_SIZE + b.Length));
			packet.WriteUnsignedInt(0);
			packet.WriteUnsignedInt(0);
			packet.WriteBytes(new byte[] { (byte)HaConnector.MESSAGE, 0, 0, 0 }, 0, 4);
			packet.WriteBytes(b, 0, b.Length);
			byte[] bytes = packet.ToArray();
			_client.GetStream().Write(bytes, 0, bytes.Length);
		}

		/// <summary>Logs the account in and makes its role (the first hero, its first pet, which the cage then holds, as
		/// on the game's first entry).</summary>
		public void MakeRole(string account, string nickname)
		{
			Send("/player/newLogin", account, "127.0.0.1");
			Send("/player/alter", nickname, 1, 1, 0);
			Send("/pet/enterCage");
		}

		public void Dispose()
		{
			_client.Close();
		}
	}
}
