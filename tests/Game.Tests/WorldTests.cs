using System.Collections.Generic;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.scene.dto;
using UnityEngine;
using Xunit;

public class WorldTests : System.IDisposable
{
	/// <summary>The scene is left as the game leaves it (its view destroyed), so the next test enters afresh.</summary>
	public void Dispose()
	{
		WorldManager.KeepSceneMode = false;
		WorldManager.Instance.HideScene();
		WorldManager.KeepSceneMode = true;
	}

	// The game scene's layers and cameras, kept across map loads (as the start builds them).
	static GameObject Kept(string name, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		else go.AddComponent<DontDestroyObject>();
		return go;
	}

	static void GameScene()
	{
		Setup.Client();
		foreach (string layer in new string[] { "WorldLayer", "StoryLayer", "BattleLayer" })
		{
			Kept(layer);
		}
		CameraMove mover = Kept("CamPrivot").AddComponent<CameraMove>();
		GameObject ui = Kept("UILayer");
		ui.AddComponent<UIRoot>();
		ui.AddComponent<UIPanel>();
		GameObject uiCamera = Kept("UICamera", ui);
		uiCamera.AddComponent<Camera>();
		uiCamera.AddComponent<UICamera>();
		GameObject world = Kept("WorldCamera");
		world.AddComponent<Camera>();
		world.AddComponent<CameraController>().cameraMove = mover;
		world.AddComponent<WeatherController>();
		Kept("PlayerNameCamera").AddComponent<Camera>();
		Frames(1);
	}

	/// <summary>The main UI, put on the UI layer and its anchors handed to UIManager as the game does when it enters the world.</summary>
	static void MainUI()
	{
		NGUITools.AddChild(LayerManager.Instance.getUILayer(), ResourcePoolManager.Instance.SpawnUIPrefab(AppManager.MAIN_UI) as GameObject);
		UIManager.Instance.Setup();
	}

	static SceneDto EnterFirstScene(params Plot[] plotRows)
	{
		SceneMap map = new SceneMap();
		map.id = 1001; map.name = "主城"; map.sceneType = 1; map.width = 64; map.height = 36; map.gridSize = 1; map.x = 32; map.y = 18;
		DataList plotTable = new DataList();
		plotTable.items.AddRange(plotRows);
		DataList table = new DataList();
		table.items.Add(map);
		DataCache.setup(new Dictionary<string, DataList> { { typeof(SceneMap).ToString(), table }, { typeof(Plot).ToString(), plotTable } });

		XYPlayerDto me = new XYPlayerDto();
		me.id = "p1"; me.nickname = "hero"; me.sceneId = 1001; me.x = 32; me.y = 18; me.moveSpeed = 5; me.gender = 1;
		me.playerPlots = new List<int>();
		me.wealth = new WealthNotify();
		me.expGrade = new com.obrevel.xy.modules.player.data.ExpGrade();
		PlayerModel.Instance.UpdateDto(me);
		// the story player is made once a run, its timer on an object kept across levels: a test's fresh world needs a fresh one
		typeof(SceneStoryManager).GetField("_storyPlayer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(SceneStoryManager.Instance, null);
		SceneStoryManager.Instance.Setup(me.playerPlots);

		SimpleXYPlayerDto hero = new SimpleXYPlayerDto();
		hero.id = "p1"; hero.nickname = "hero"; hero.sceneId = 1001; hero.x = 32; hero.y = 18; hero.moveSpeed = 5; hero.gender = 1;
		hero.mountDto = new com.obrevel.xy.modules.mount.dto.PlayerMountDto();
		hero.vip = new VipDto();
		SceneDto dto = new SceneDto();
		dto.id = 1001; dto.name = "主城";
		dto.playerDtos = new List<SimpleXYPlayerDto> { hero };
		dto.personalNpcStates = new List<NpcStateDto>();
		dto.commonNpcStates = new List<NpcStateDto>();
		WorldView.FirstEnter = false;
		WorldManager.Instance.EnterWithSceneDto(dto);
		return dto;
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++) FrameLoop.Tick(1f / 30f);
	}

	/// <summary>Ticks frames (at most ten seconds' worth) until done holds.</summary>
	static bool Until(System.Func<bool> done)
	{
		for (int i = 0; i < 300 && !done(); i++) FrameLoop.Tick(1f / 30f);
		return done();
	}

	/// <summary>The map level's ground (the scene art): a flat terrain box, top at y = 0, over the whole map.</summary>
	static void Ground()
	{
		Assert.Equal("1001", Application.loadedLevelName);
		GameObject ground = new GameObject("SceneLayer");
		ground.layer = LayerMask.NameToLayer("Terrain");
		BoxCollider box = ground.AddComponent<BoxCollider>();
		box.center = new Vector3(32f, -0.5f, 18f);
		box.size = new Vector3(64f, 1f, 36f);
	}

	/// <summary>A left click on the world where the world camera sees that ground point.</summary>
	static void ClickGround(Vector3 point)
	{
		GameObject cam = LayerManager.Instance.getWorldCameraObj();
		cam.transform.position = new Vector3(32f, 40f, 18f);
		cam.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
		Input.mousePosition = cam.GetComponent<Camera>().WorldToScreenPoint(point);
		Input.SetMouseButton(0, true);
		Frames(1);
		Input.SetMouseButton(0, false);
		Frames(1);
	}

	[Fact]
	public void HeroWalksToClickedPoint()
	{
		GameScene();
		EnterFirstScene();
		Ground();
		Frames(2);
		GameObject hero = WorldManager.Instance.GetHeroView();
		Assert.Equal(new Vector3(32f, 0f, 18f), hero.transform.position);

		ClickGround(new Vector3(28f, 0f, 14f));
		Frames(60);

		Vector3 at = hero.transform.position;
		Assert.True(Vector3.Distance(at, new Vector3(28f, 0f, 14f)) < 0.01f, "hero at " + at);
	}

	/// <summary>The map file of 1001 walls off column 34 from row 8 to 27: a click across it walks round its end, never through it.</summary>
	[Fact]
	public void HeroWalksRoundBlockedCells()
	{
		GameScene();
		EnterFirstScene();
		Ground();
		Frames(2);
		GameObject hero = WorldManager.Instance.GetHeroView();
		string grids = WorldManager.Instance.getWorldModel().GetMapInfo().grids;

		ClickGround(new Vector3(37f, 0f, 18f));
		for (int i = 0; i < 240; i++)
		{
			Frames(1);
			Vector3 p = hero.transform.position;
			Assert.True(grids[(int)p.z * 64 + (int)p.x] != '0', "hero on a blocked cell at " + p);
		}

		Assert.True(Vector3.Distance(hero.transform.position, new Vector3(37f, 0f, 18f)) < 0.01f, "hero at " + hero.transform.position);
	}

	/// <summary>
	/// Entering scene 1001 starts its plot (trigger "1-1001"), read from ConfigFiles/Story/1001: the hero's figure appears, moves,
	/// speaks (the story waits for a click on the line), goes; at its end the plot is recorded as the player's.
	/// </summary>
	[Fact]
	public void SceneStoryPlaysItsInstructionsInOrder()
	{
		GameScene();
		MainUI();
		Plot plot = new Plot();
		plot.id = 1001; plot.name = "主城"; plot.triggerType = 1; plot.triggerParam = 1001; plot.ignoreable = true;
		// the hero model's clips: animation art, which the client does not ship
		foreach (string action in new string[] { "idle", "run", "walk" })
		{
			ReferencesController<AnimationRefController>.Instance.SetAnimationClip(new AnimationClip(), "hero_male/" + action);
		}
		EnterFirstScene(plot);
		Ground();
		Transform stage = LayerManager.Instance.getStoryLayer().transform;

		Assert.True(Until(() => stage.childCount == 1), "no figure appeared");
		Transform figure = stage.GetChild(0);
		Assert.Equal(new Vector3(30f, 0f, 16f), figure.position);

		Assert.True(Until(() => StoryNPCDialogue.dialogue != null), "no line said");
		Assert.True(Vector3.Distance(figure.position, new Vector3(33f, 0f, 16f)) < 0.01f, "figure at " + figure.position);
		Assert.Equal("hero到了主城。", StoryNPCDialogue.dialogue.msgLabel.text);
		Frames(90);
		Assert.NotNull(StoryNPCDialogue.dialogue);
		Assert.Equal(1, stage.childCount);

		UICamera.Click(StoryNPCDialogue.dialogue.gameObject);
		Assert.True(Until(() => stage.childCount == 0), "the figure stayed");
		Assert.Null(StoryNPCDialogue.dialogue);

		Assert.True(Until(() => PlayerModel.Instance.GetPlayer().playerPlots.Contains(1001)), "plot not recorded");
		Assert.False(UIManager.UILOCK);
	}
}
