using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using UnityEngine;

/// <summary>
/// Switches of the running client (new-player guide mode and the developer modes toggled from the
/// GM panel) and the start of the game after the login: a new player first makes a role on the
/// role screen, then the player enters the world at the scene the server keeps for the role.
/// </summary>
public class AppManager
{
	/// <summary>The role screen, opened as a module of the UI layer.</summary>
	public const string CREATE_ROLE = "Prefabs/Module/LoginPrefab/CreateRole";

	/// <summary>The main UI of the world: MainUIObject (the player pane) and the anchors UIManager looks up by name.</summary>
	public const string MAIN_UI = "Prefabs/Module/MainUIPrefab/MainUI";

	/// <summary>The player is still in the new-player guide.</summary>
	public static bool NewPlayerMode = false;

	/// <summary>Shows debug information (grade changes, all tricks) while playing.</summary>
	public static bool DebugMode = false;

	/// <summary>Stops the automatic behaviour of scene units while testing.</summary>
	public static bool TestMode = false;

	/// <summary>Opens the skill configuration tools in battle.</summary>
	public static bool SkillConfigMode = false;

	/// <summary>
	/// Starts the game for the player who just logged in (NewPlayerMode says whether the role is
	/// still to be made): the server's pushes get their listeners on the new link, then the role
	/// screen comes first, or straight the main UI and the world.
	/// </summary>
	public static void InitAppManager()
	{
		ListenerRegister.Setup();
		if (NewPlayerMode)
		{
			GameObject module = ModuleManager.Instance.OpenModule(CREATE_ROLE);
			ChoseRole choseRole = module.GetComponentInChildren<ChoseRole>();
			choseRole.worldCamera = LayerManager.Instance.getWorldCamera();
			choseRole.OnCreateFinish = OnCreateRoleFinish;
		}
		else
		{
			EnterWorld(PlayerModel.Instance.GetPlayer().sceneId);
		}
	}

	/// <summary>The role is made: the screen closes and the new hero enters at his hero's start scene.</summary>
	private static void OnCreateRoleFinish()
	{
		GameObject module = ModuleManager.Instance.CloseModule(CREATE_ROLE);
		if (module != null)
		{
			module.GetComponentInChildren<ChoseRole>(true).Dispose();
		}
		XYPlayerDto player = PlayerModel.Instance.GetPlayer();
		Hero hero = DataCache.getDtoByCls<Hero>(player.heroId);
		EnterWorld(hero != null ? hero.sceneId : player.sceneId);
	}

	/// <summary>Puts the main UI on the UI layer (once), hands its anchors to UIManager, the player's plots to the stories, the missions' npcs to the mission manager, and enters the scene.</summary>
	private static void EnterWorld(int sceneId)
	{
		if (GameObject.Find("MainUIObject") == null)
		{
			NGUITools.AddChild(LayerManager.Instance.getUILayer(), ResourcePoolManager.Instance.SpawnUIPrefab(MAIN_UI) as GameObject);
			UIManager.Instance.Setup();
			SceneStoryManager.Instance.Setup(PlayerModel.Instance.GetPlayer().playerPlots);
			PacketModel.Instance.update();
			MissionManager.Instance.SetUp();
		}
		NGUIFadeInOut.FadeIn(null, 1, 0);
		WorldManager.Instance.Enter(sceneId);
	}
}
