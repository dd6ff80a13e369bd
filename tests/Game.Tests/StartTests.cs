using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

// The start path as the host plays it: loading screen, login screen, role screen, main city; against the game-server
// stand-in on a free port, with the client's server list pointed at it.
public class StartTests : System.IDisposable
{
	const string LOGIN = "LoginManager/ServerPanel/ServerStartPanel/";
	const string ROLE = "UILayer/CreateRole(Clone)/";

	static string s_Level;
	string _root;

	/// <summary>The session ends as the game ends it: the role screen (a module the game keeps open by name across scenes)
	/// closed, the world's view destroyed, then the game's exit (the link dropped); so the next start begins afresh.</summary>
	public void Dispose()
	{
		ModuleManager.Instance.CloseModule(AppManager.CREATE_ROLE);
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

	/// <summary>A fresh client (own data and persistent folders, resources copied with the server list naming the
	/// stand-in's port), the first scene built and run until the login screen shows. As in a new run of the game, the
	/// first entry into the world is still to come (another test may have entered it in this process).</summary>
	void StartClient()
	{
		Setup.Client();
		WorldView.FirstEnter = true;
		int port = GameServer.GameServerStub.Start(0, Path.Combine(Setup.Root, "001_AnimationOrTween", "Data", "StaticData"));
		string root = _root = Path.Combine(Path.GetTempPath(), "StartTests-" + System.Guid.NewGuid().ToString("N"));
		string resources = Path.Combine(root, "Data", "Resources");
		foreach (string file in Directory.GetFiles(Path.Combine(Setup.Root, "001_AnimationOrTween", "Data", "Resources"), "*", SearchOption.AllDirectories))
		{
			string to = Path.Combine(resources, Path.GetRelativePath(Path.Combine(Setup.Root, "001_AnimationOrTween", "Data", "Resources"), file));
			Directory.CreateDirectory(Path.GetDirectoryName(to));
			File.Copy(file, to);
		}
		string list = Path.Combine(resources, "Setting", "ServerList.txt");
		File.WriteAllText(list, File.ReadAllText(list).Replace("\"port\": 8000", "\"port\": " + port));
		Application.SetRootFolder(root);
		Resources.SetRootFolder(resources);
		Application.LoadLevel("OriginMain");
		s_Level = "OriginMain";
		Host.Scenes.Build(s_Level);
		Until(() => Find(LOGIN + "StartGameBtn") != null);
	}

	/// <summary>Runs frames (a short pause after each: the server answers in real time), building each level the game loads,
	/// until done; at most thirty seconds.</summary>
	static void Until(System.Func<bool> done)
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

	static GameObject Find(string path)
	{
		return GameObject.Find("/" + path);
	}

	static void Click(string path)
	{
		UICamera.Click(Find(path));
	}

	static void Type(string path, string text)
	{
		UICamera.Click(Find(path));
		Input.inputString = text;
		FrameLoop.Tick(1f / 30f);
	}

	static string Text(string path)
	{
		return Find(path).GetComponent<UILabel>().text;
	}

	/// <summary>Types the account on the login screen and starts: the role screen of the new account shows.</summary>
	static void LogIn(string account)
	{
		FrameLoop.Tick(1f / 30f);
		Find(LOGIN + "Account/NameInput").GetComponent<UIInput>().text = account;
		FrameLoop.Tick(1f / 30f);
		Click(LOGIN + "StartGameBtn");
		Until(() => Find(ROLE + "ChoseRole/BeginGameBtn") != null && Text(ROLE + "ChoseRole/InputName/NameInput/Label") != "");
	}

	/// <summary>Asks for the name on the role screen; true when it passed (the pet choice shows).</summary>
	static bool TryName(string name)
	{
		Find(ROLE + "ChoseRole/InputName/NameInput").GetComponent<UIInput>().text = name;
		Click(ROLE + "ChoseRole/BeginGameBtn");
		Until(() => Find(ROLE + "SelectPetPanel") != null || Find(ROLE + "ChoseRole/BeginGameBtn") != null);
		return Find(ROLE + "SelectPetPanel") != null;
	}

	/// <summary>Picks the first pet and enters: the world scene's hero and the main UI show.</summary>
	static void PickPetAndEnter()
	{
		Until(() => Find(ROLE + "SelectPetPanel/PetView(Clone)") != null);
		Click(ROLE + "SelectPetPanel/PetView(Clone)");
		FrameLoop.Tick(1f / 30f);
		Click(ROLE + "SelectPetPanel/BeginGameBtn");
		Until(() => Find("WorldLayer/hero/PlayerHUD/Table/Mark_1/NpcNameLabel2") != null && Find("UILayer/MainUI(Clone)/MainUIObject") != null);
	}

	[Fact]
	public void NewPlayerLogsInMakesRoleAndEntersMainCity()
	{
		StartClient();
		Assert.Equal("本地服", Text(LOGIN + "ServerName"));
		LogIn("hero1");
		Type(ROLE + "ChoseRole/InputName/NameInput", "云天行");
		Click(ROLE + "ChoseRole/BeginGameBtn");
		Until(() => Find(ROLE + "SelectPetPanel") != null);
		PickPetAndEnter();

		Assert.Equal("[00deff]云天行", Text("WorldLayer/hero/PlayerHUD/Table/Mark_1/NpcNameLabel2"));
		Transform hero = Find("WorldLayer/hero").transform;
		Assert.Equal(32f, Mathf.Ceil(hero.position.x));
		Assert.Equal(18f, Mathf.Ceil(hero.position.z));
		string pane = "UILayer/MainUI(Clone)/MainUIObject/TopLeftAnchor/PlayerInfoPane/";
		Assert.Equal("1", Text(pane + "LvLabel"));
		Until(() => Text(pane + "SilverLabel") == "1000");
	}

	[Fact]
	public void RoleNameTakenOrEmptyIsRefused()
	{
		StartClient();
		LogIn("first");
		Assert.True(TryName("云天行"));
		PickPetAndEnter();

		ExitGameScript.Instance.HanderRelogin();
		Until(() => Find(LOGIN + "StartGameBtn") != null);
		LogIn("second");
		Assert.False(TryName("云天行"));
		Assert.Equal("角色名已被使用", Text(ROLE + "ChoseRole/ErrorLabel"));
		Assert.False(TryName(""));
		Assert.Equal("角色名不能为空", Text(ROLE + "ChoseRole/ErrorLabel"));
		Assert.True(TryName("李逍遥"));
	}
}
