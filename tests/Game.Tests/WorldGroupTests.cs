using System.Linq;
using UnityEngine;
using Xunit;

// Group W through the game as the start joins it: the main UI, the main menu shell, walking, NPCs, maps.
public class WorldGroupTests : Play
{
	const string MAIN = "UILayer/MainUI(Clone)/MainUIObject/";
	const string MENU = "UILayer/NewMainModulePrefab(Clone)/TabViewContainer/";

	static bool Shown(string path)
	{
		return Find(path) != null;
	}

	static string Position()
	{
		return Text(MAIN + "TopRightAnchor/PositionLabel");
	}

	/// <summary>A tap (button down one frame, up the next) where the world camera shows the ground point (x, z).</summary>
	static void Tap(float x, float z)
	{
		Input.mousePosition = LayerManager.Instance.getWorldCamera().WorldToScreenPoint(new Vector3(x, 0f, z));
		Input.SetMouseButton(0, true);
		FrameLoop.Tick(1f / 30f);
		Input.SetMouseButton(0, false);
		FrameLoop.Tick(1f / 30f);
	}

	// The main UI shows the role's numbers; the function menu's entries show as their unlocks decide
	// (no guild: no guild entry), and the toggle folds the menu away and back.
	[Fact]
	public void MainUiShowsRoleAndFunctionMenu()
	{
		EnterCity("w1user", "主界面甲");
		Until(() => !UIManager.UILOCK);
		Assert.Equal("1", Text(MAIN + "TopLeftAnchor/PlayerInfoPane/LvLabel"));
		Assert.Equal("1000", Text(MAIN + "TopLeftAnchor/PlayerInfoPane/SilverLabel"));
		Until(() => Text(MAIN + "TopRightAnchor/ScenesName") == "主城");
		Assert.True(Shown(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/6/5_Packet"));
		Assert.False(Shown(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/7/6_Guild"));
		// the first-pay activity runs: its gift button stands in the VIP button's place
		Until(() => Shown(MAIN + "TopRightAnchor/ActivityGroup/2_PayBtn"));
		Assert.False(Shown(MAIN + "TopRightAnchor/ActivityGroup/3_VipBtn"));

		Click(MAIN + "BottomLeftAnchor/MainBtn/Button");
		Assert.False(Shown(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup"));
		Click(MAIN + "BottomLeftAnchor/MainBtn/Button");
		Assert.True(Shown(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/6/5_Packet"));
	}

	// A menu entry opens the shell on its section and tab, the main UI hides; another section's tab button
	// switches the sub-tabs; the close button closes back to the city.
	[Fact]
	public void MainMenuShellOpensOnAskedTabAndClosesBack()
	{
		EnterCity("w2user", "主菜单乙");
		Until(() => !UIManager.UILOCK);
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/3/4_Player");
		Until(() => Shown(MENU + "TabBar(Clone)/1TabButton_Tab_Player_Info"));
		Assert.Equal("Fun_Player", ProxyMainModule.CurrFunType);
		Assert.Equal("Tab_Player_Info", ProxyMainModule.CurrTabType);
		Assert.False(Shown(MAIN + "TopLeftAnchor/PlayerInfoPane/HeadSprite"));

		Click(MENU + "TabBarGroup/TabBar/Pet(Clone)");
		Assert.True(Shown(MENU + "TabBar(Clone)/1TabButton_Tab_Pet_Cage"));
		Assert.False(Shown(MENU + "TabBar(Clone)/1TabButton_Tab_Player_Info"));
		Click(MENU + "TabBar(Clone)/2TabButton_Tab_Pet_Attribute");
		Assert.Equal("Tab_Pet_Attribute", ProxyMainModule.CurrTabType);

		Click(MENU + "ClosePanel/CloseButton");
		Until(() => !Shown("UILayer/NewMainModulePrefab(Clone)"));
		Assert.True(Shown(MAIN + "TopLeftAnchor/PlayerInfoPane/HeadSprite"));
	}

	// With the joystick switched on, pushing it up walks the hero away from the camera and the position label
	// follows; the walk is told to the server (planWalk) every three seconds. Switched off, a tap on the ground walks
	// the hero there; while the joystick drives, a tap is not taken.
	[Fact]
	public void HeroWalksByJoystickAndByTap()
	{
		EnterCity("w3user", "行走丙");
		Until(() => !UIManager.UILOCK);
		Until(() => Position() == "x:32 y:18");
		Click("UILayer/MainUI(Clone)/JoystickAnchor/JoystickSwitch");
		Tap(40f, 20f);
		for (int i = 0; i < 30; i++) FrameLoop.Tick(1f / 30f);
		Assert.Equal("x:32 y:18", Position());
		GameObject stick = Find("UILayer/MainUI(Clone)/JoystickAnchor/VirtualJoystick");
		UICamera.Press(stick, true);
		UICamera.Drag(stick, new Vector2(0f, 50f));
		Until(() => Find("WorldLayer/hero").transform.position.z > 25f);
		UICamera.Press(stick, false);
		Until(() => GameServer.GameServerStub.PlayerOnline("行走丙").y > 25f);
		Until(() => Position() != "x:32 y:18");
		Assert.StartsWith("x:32 ", Position());

		Click("UILayer/MainUI(Clone)/JoystickAnchor/JoystickSwitch");
		Tap(40.5f, 20.5f);
		Until(() => Position() == "x:41 y:21");
	}

	// A tap on the merchant walks the hero to him and opens his dialogue with his functions (from the Npc and
	// NpcFunction rows); his "go to the bamboo forest" function transfers the role to the second map, and the gate there
	// walks it back to the city.
	[Fact]
	public void NpcDialogueListsFunctionsAndTransfersToAnotherMap()
	{
		EnterCity("w4user", "对话丁");
		Until(() => !UIManager.UILOCK);
		Until(() => Position() == "x:32 y:18");
		Tap(36f, 22f);
		const string DIALOGUE = "UILayer/NpcDialogue(Clone)/Dialogue/";
		Until(() => Shown(DIALOGUE + "NameLabel"));
		Assert.Equal("杂货商人", Text(DIALOGUE + "NameLabel"));
		Transform cells = Find(DIALOGUE + "FunctionCellAnchor").transform;
		Assert.Equal(2, cells.childCount);
		Assert.Equal("前往青竹林", cells.GetChild(1).GetComponentInChildren<UILabel>().text);
		Assert.False(Shown(MAIN + "TopLeftAnchor/PlayerInfoPane/HeadSprite"));

		UICamera.Click(cells.GetChild(1).Find("Button").gameObject);
		Until(() => Text(MAIN + "TopRightAnchor/ScenesName") == "青竹林");
		Assert.Equal(1002, GameServer.GameServerStub.PlayerOnline("对话丁").sceneId);
		Until(() => Position() == "x:8 y:8");

		Tap(5f, 5f);
		Until(() => Text(MAIN + "TopRightAnchor/ScenesName") == "主城");
		Assert.Equal(1001, GameServer.GameServerStub.PlayerOnline("对话丁").sceneId);
	}

	// The merchant's dialogue hides the names over the hero and the NPCs, the chief's mission mark and the merchant's
	// dialogue bubble; closing it shows them again.
	[Fact]
	public void ClosingNpcDialogueShowsTheNamesAndMissionMarksAgain()
	{
		EnterCity("w4close", "对话午");
		Until(() => !UIManager.UILOCK);
		Tap(36f, 22f);
		const string DIALOGUE = "UILayer/NpcDialogue(Clone)/Dialogue/";
		Until(() => Shown(DIALOGUE + "CloseButton"));
		Assert.False(Shown("WorldLayer/hero/PlayerHUD/Table/Mark_1/NpcNameLabel2"));
		Click(DIALOGUE + "CloseButton");
		Until(() => Shown("WorldLayer/hero/PlayerHUD/Table/Mark_1/NpcNameLabel2") && Shown("WorldLayer/npc_17001_17001/NpcNameAndMark/NpcNamePanel/NpcNameLabel")
			&& Shown("WorldLayer/common_08@02_1801/NpcNameAndMark/MssionMark") && Shown("WorldLayer/npc_17001_17001/NpcNameAndMark/NpcDialogueBubble"));
	}

	// In the bamboo forest, a tap on the herb patch walks the hero there and runs the progress bar with the point's
	// text; when it is full the herb is in the bag. With no room in the bag the server refuses it.
	[Fact]
	public void CollectingPointFillsTheBarAndPutsItsItemInTheBag()
	{
		EnterCity("w4collect", "采集戊");
		Until(() => !UIManager.UILOCK);
		Until(() => Position() == "x:32 y:18");
		Tap(36f, 22f);
		const string DIALOGUE = "UILayer/NpcDialogue(Clone)/Dialogue/";
		Until(() => Shown(DIALOGUE + "FunctionCellAnchor") && Find(DIALOGUE + "FunctionCellAnchor").transform.childCount == 2);
		UICamera.Click(Find(DIALOGUE + "FunctionCellAnchor").transform.GetChild(1).Find("Button").gameObject);
		Until(() => Text(MAIN + "TopRightAnchor/ScenesName") == "青竹林" && Position() == "x:8 y:8");
		GameServer.PlayerState p = GameServer.GameServerStub.PlayerOnline("采集戊");
		int room = p.bagCapability;
		p.bagCapability = 0;
		Tap(14f, 10f);
		Until(() => Shown("UILayer/NewProgressBar(Clone)"));
		Assert.Equal("采集中……", Text("UILayer/NewProgressBar(Clone)/ProgressBar/ScaleLbl"));
		Until(() => !Shown("UILayer/NewProgressBar(Clone)"));
		Until(() => Shown("UILayer/TipLabelPrefab(Clone)") && Text("UILayer/TipLabelPrefab(Clone)") == "背包已满，请先整理背包");
		Assert.Equal(0, p.BagCount(22001));

		p.bagCapability = room;
		Tap(9f, 9f);
		TriggerNpcUnit herbs = (TriggerNpcUnit)WorldManager.Instance.GetNpcView().GetNpcUnit(17101);
		Until(() => herbs.GetDistanceToHero() > 4f);
		Tap(14f, 10f);
		Until(() => Shown("UILayer/NewProgressBar(Clone)"));
		Until(() => !Shown("UILayer/NewProgressBar(Clone)"));
		Until(() => p.BagCount(22001) == 1);
		Tap(5f, 5f);
		Until(() => Text(MAIN + "TopRightAnchor/ScenesName") == "主城");
	}

	// The cage's follow button sets the pet to follow; on leaving the menu the server takes it and the pet follows
	// the hero in the world.
	[Fact]
	public void ChosenPetFollowsTheHeroInTheWorld()
	{
		EnterCity("w6follow", "跟随庚");
		Until(() => !UIManager.UILOCK && PetCageModel.Instance.GetPetsCount() == 1);
		const string CAGE = MENU + "ContentLocator/PetCageNavigatorContentPane(Clone)/";
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/5/3_Pet");
		Until(() => Shown(CAGE + "BtnPane/Table/FollowPetBtn") && Find(CAGE + "Grid").transform.childCount > 0);
		Assert.Equal("跟随", Find(CAGE + "BtnPane/Table/FollowPetBtn").GetComponentInChildren<UILabel>().text);
		Click(CAGE + "BtnPane/Table/FollowPetBtn");
		Until(() => Find(CAGE + "BtnPane/Table/FollowPetBtn").GetComponentInChildren<UILabel>().text == "收起");
		Click(MENU + "ClosePanel/CloseButton");
		string petId = PetCageModel.Instance.CurrPet.id;
		Until(() => GameServer.GameServerStub.PlayerOnline("跟随庚").followPetId == petId);
		string name = PlayerModel.Instance.GetPlayerId() + " FollowPet: " + PetCageModel.Instance.CurrPet.pet.id;
		Until(() => Shown("WorldLayer/" + name));
	}

	// Another role that has a pet following it comes into the hero's scene with the pet, drawn at its follow size (Pet
	// followScale, in ten-thousandths).
	[Fact]
	public void OtherRolesFollowPetComesIntoTheSceneAtItsSize()
	{
		EnterCity("w6seen", "看宠癸");
		Until(() => !UIManager.UILOCK);
		using (OtherClient other = new OtherClient())
		{
			other.MakeRole("w6pet", "带宠子");
			GameServer.PlayerState p = null;
			Until(() => (p = GameServer.GameServerStub.PlayerOnline("带宠子")) != null && p.pets != null && p.pets.Count > 0);
			other.Send("/pet/follow", p.pets[0].id);
			other.Send("/scene/transmit", 1001);
			string holder = "WorldLayer/" + p.id + " FollowPet: " + p.pets[0].petId;
			Until(() => Shown(holder) && Find(holder).transform.childCount > 0);
			Assert.Equal(1f, Find(holder).transform.GetChild(0).localScale.x, 3);
		}
	}

	// Another role standing in the hero's scene that sets a pet to follow brings it in at once. The server names the
	// pet from its own tables: the client's table is held back while the server takes the follow, as a server of its own
	// never holds it.
	[Fact]
	public void OtherRolesFollowPetComesWhenSetInTheScene()
	{
		EnterCity("w6told", "看宠丑");
		Until(() => !UIManager.UILOCK);
		using (OtherClient other = new OtherClient())
		{
			other.MakeRole("w6told2", "带宠寅");
			GameServer.PlayerState p = null;
			Until(() => (p = GameServer.GameServerStub.PlayerOnline("带宠寅")) != null && p.pets != null && p.pets.Count > 0);
			other.Send("/scene/transmit", 1001);
			Until(() => OtherPlayerId() != null);
			string table = typeof(com.obrevel.xy.modules.pet.data.Pet).ToString();
			com.obrevel.xy.modules.DataList rows = new com.obrevel.xy.modules.DataList();
			rows.items = DataCache.getArrayByClsWithoutSort<com.obrevel.xy.modules.pet.data.Pet>().ConvertAll(r => (object)r);
			DataCache.setup(new System.Collections.Generic.Dictionary<string, com.obrevel.xy.modules.DataList> { { table, new com.obrevel.xy.modules.DataList() } });
			other.Send("/pet/follow", p.pets[0].id);
			// the server answers a link's requests in turn: once the next is taken, the follow was told
			other.Send("/playerConfig/surrenderMonster", true);
			System.Threading.SpinWait.SpinUntil(() => p.surrenderMonster, 30000);
			DataCache.setup(new System.Collections.Generic.Dictionary<string, com.obrevel.xy.modules.DataList> { { table, rows } });
			Until(() => Shown("WorldLayer/" + p.id + " FollowPet: " + p.pets[0].petId));
		}
	}

	internal static cn.gecko.broadcast.GeneralRequest Request(string action, params object[] args)
	{
		cn.gecko.broadcast.GeneralRequest request = new cn.gecko.broadcast.GeneralRequest();
		request.action = action;
		request.xparams = new System.Collections.Generic.List<object>(args);
		return request;
	}

	// The scene name opens the map window on the area map, which shows the area's scenes from the server (areaMap);
	// the world map tab shows the areas. A click on the scene the hero stands in is refused with a tip; a click on the
	// other scene walks the hero there (through the city's gate) and closes the window; the route ends where the gate puts
	// the hero, at (8, 8) of 青竹林.
	[Fact]
	public void MapWindowShowsAreaAndWalksToAnotherScene()
	{
		EnterCity("w5user", "地图戊");
		Until(() => !UIManager.UILOCK);
		Until(() => Text(MAIN + "TopRightAnchor/ScenesName") == "主城");
		Click(MAIN + "TopRightAnchor/ScenesName");
		const string WIN = "UILayer/MapAndScenesWin(Clone)/Win/";
		const string AREA = WIN + "WorldMapPanel/MapView/MapGroupPrefab_1001(Clone)/";
		Until(() => Shown(AREA + "Scene_1002"));
		Assert.Equal("青竹林", Text(AREA + "Scene_1002/Label"));

		Click(WIN + "Tabs/WorldMapTab");
		Until(() => Shown(WIN + "WorldMapPanel/MapView/WorldMapPrefab(Clone)/Area_1001"));
		Click(WIN + "WorldMapPanel/MapView/WorldMapPrefab(Clone)/Area_1001");
		Until(() => Shown(AREA + "Scene_1001"));

		Click(AREA + "Scene_1001");
		Assert.True(Shown(AREA + "Scene_1001"));
		Click(AREA + "Scene_1002");
		Until(() => !Shown("UILayer/MapAndScenesWin(Clone)"));
		Until(() => Text(MAIN + "TopRightAnchor/ScenesName") == "青竹林");
		Assert.Equal(1002, GameServer.GameServerStub.PlayerOnline("地图戊").sceneId);
		Until(() => MissionGuidePathFinder.Instance.GetNextNpc() == null && Position() == "x:8 y:8");
	}

	// Another role (a second connection) entering the city shows in the world with its name; its planned walk
	// moves it; when it goes off line it leaves the world.
	[Fact]
	public void OtherPlayerEntersWalksAndLeaves()
	{
		EnterCity("w6user", "同城己");
		Until(() => !UIManager.UILOCK);
		using (OtherClient other = new OtherClient())
		{
			other.Send("/player/newLogin", "w6other", "127.0.0.1");
			other.Send("/player/alter", "路人庚", 1, 1, 0);
			other.Send("/scene/transmit", 1001);
			string id = null;
			Until(() => (id = OtherPlayerId()) != null);
			Until(() => Find("WorldLayer/" + id + "/PlayerHUD/Table/Mark_1/NpcNameLabel2") != null);
			Assert.Equal("路人庚", Text("WorldLayer/" + id + "/PlayerHUD/Table/Mark_1/NpcNameLabel2"));
			other.Send("/scene/planWalk", 36f, 18f);
			Until(() => Find("WorldLayer/" + id).transform.position.x > 33f);
		}
		Until(() => OtherPlayerId() == null);
	}

	static string OtherPlayerId()
	{
		foreach (Transform t in LayerManager.Instance.getWorldLayer().transform)
			if (t.name.StartsWith("player_") && t.gameObject.activeInHierarchy) return t.name;
		return null;
	}

	// In the city, which has no field monsters, the auto hang-up button is refused with a tip; in the bamboo forest
	// it starts (one use of the day counted by the server), walks the hero round the hang-up areas, and stops again.
	[Fact]
	public void AutoHangUpRefusedInCityRunsInTheField()
	{
		EnterCity("w8user", "挂机辛");
		Until(() => !UIManager.UILOCK);
		Until(() => Position() == "x:32 y:18");
		Click("UILayer/MainUI(Clone)/runButton");
		Until(() => TipShown("该场景没有妖灵出没"));
		Assert.False(PlayerModel.Instance.IsAutoHangUp());

		WorldManager.Instance.Enter(1002);
		Until(() => Text(MAIN + "TopRightAnchor/ScenesName") == "青竹林" && Position() == "x:8 y:8");
		Click("UILayer/MainUI(Clone)/runButton");
		Assert.True(PlayerModel.Instance.IsAutoHangUp());
		Until(() => GameServer.GameServerStub.PlayerOnline("挂机辛").autoGameTimes == 1);
		Assert.Equal("stopAutoHangUp", Find("UILayer/MainUI(Clone)/runButton").GetComponent<UISprite>().spriteName);
		Until(() => Position() != "x:8 y:8");

		Click("UILayer/MainUI(Clone)/runButton");
		Assert.False(PlayerModel.Instance.IsAutoHangUp());
		Until(() => !GameServer.GameServerStub.PlayerOnline("挂机辛").onHook);
	}

	// The day's hang-ups count against the role's own VIP level: a VIP1 role (five a day), which has used the three of a
	// role without VIP, still starts one.
	[Fact]
	public void AutoHangUpAllowanceIsTheRolesOwnVip()
	{
		EnterCity("w8vip", "贵宾丑");
		Until(() => !UIManager.UILOCK);
		GameServer.PlayerState p = GameServer.GameServerStub.PlayerOnline("贵宾丑");
		p.vipId = 1;
		p.autoGameTimes = 3;
		WorldManager.Instance.Enter(1002);
		Until(() => Text(MAIN + "TopRightAnchor/ScenesName") == "青竹林" && Position() == "x:8 y:8");
		Click("UILayer/MainUI(Clone)/runButton");
		Until(() => p.autoGameTimes == 4);
		Assert.False(TipShown("今日挂机次数已用完"));
	}

	// The clock's sprite shows the server's night on entering and turns with it; the bamboo forest, where it always
	// rains at night (its SceneMap row's weights), shows the rain.
	[Fact]
	public void DayNightClockAndWeatherFollowTheServer()
	{
		GameServer.Actions.ClockAt = System.DateTime.Today.AddHours(22);
		try
		{
			EnterCity("w7user", "昼夜壬");
			Until(() => !UIManager.UILOCK);
			UISprite clock = Find(MAIN + "TopRightAnchor/DayNightClock").GetComponent<UISprite>();
			Until(() => clock.spriteName == "moon");
			WorldManager.Instance.Enter(1002);
			Until(() => Text(MAIN + "TopRightAnchor/ScenesName") == "青竹林");
			Until(() => WeatherController.Instance.GetComponentsInChildren<Transform>().Any(t => t.name.StartsWith("eff_game_Rain")));
			GameServer.Actions.ClockAt = System.DateTime.Today.AddHours(10);
			Until(() => clock.spriteName == "sun");
		}
		finally
		{
			GameServer.Actions.ClockAt = null;
		}
	}

	/// <summary>Whether a tip that starts with text stands on the screen.</summary>
	static bool TipShown(string text)
	{
		foreach (Transform t in Find("UILayer").GetComponentsInChildren<Transform>())
		{
			UILabel label = t.GetComponent<UILabel>();
			if (t.name == "TipLabelPrefab(Clone)" && label != null && label.text.StartsWith(text)) return true;
		}
		return false;
	}
}

// The scene service's rules, straight against the server stand-in's handlers.
public class SceneServiceTests
{
	// The scene service refuses to talk with an npc of another scene, resets a reported stand point off the map, and
	// answers an area map with its scenes (the role's own explored) or refuses an unknown one.
	[Fact]
	public void SceneServiceRefusesNpcOfAnotherSceneAndResetsPointOffMap()
	{
		GameServer.Actions actions = new GameServer.Actions(new GameServer.StaticTables(System.IO.Path.Combine(Setup.Root, "Data", "StaticData")), new GameServer.PlayerStore());
		GameServer.Session session = new GameServer.Session();
		session.player = new GameServer.PlayerState { id = "p1", uid = 1, nickname = "甲", sceneId = 1001, x = 32, y = 18 };
		Assert.IsType<com.obrevel.xy.modules.scene.dto.NpcTalkDto>(actions.Handle(session, Request("/scene/talk", 17001)));
		Assert.Equal("这里没有这个人", ((cn.gecko.broadcast.ErrorResponse)actions.Handle(session, Request("/scene/talk", 17007))).message);

		actions.Handle(session, Request("/scene/verifyWalk", 90f, 18f, 1));
		com.obrevel.xy.modules.scene.dto.PointResetNotify reset = Assert.IsType<com.obrevel.xy.modules.scene.dto.PointResetNotify>(Assert.Single(session.notifies));
		Assert.Equal(32f, reset.x);
		actions.Handle(session, Request("/scene/verifyWalk", 40f, 20f, 1));
		Assert.Equal(40f, session.player.x);

		com.obrevel.xy.modules.scene.dto.AreaMapDto area = Assert.IsType<com.obrevel.xy.modules.scene.dto.AreaMapDto>(actions.Handle(session, Request("/scene/areaMap", 0)));
		Assert.Equal(1001, area.areaMapId);
		Assert.Equal(3, area.scenes.Count);
		Assert.True(area.scenes.Find(x => x.sceneId == 1001).explored);
		Assert.False(area.scenes.Find(x => x.sceneId == 1002).explored);
		Assert.IsType<cn.gecko.broadcast.ErrorResponse>(actions.Handle(session, Request("/scene/areaMap", 99)));
	}

	static cn.gecko.broadcast.GeneralRequest Request(string action, params object[] args)
	{
		return WorldGroupTests.Request(action, args);
	}
}

// Group W's later jobs: play effects, buffs on the main UI, the world guides, the map window's scene list.
public class WorldJobsTests : Play
{
	const string MAIN = "UILayer/MainUI(Clone)/MainUIObject/";

	static bool Shown(string path)
	{
		return Find(path) != null;
	}

	/// <summary>A GM command sent from the developer test window, as a tester types it; the window is closed again.</summary>
	static void Gm(string command)
	{
		Click(MAIN + "TopLeftAnchor/PlayerInfoPane/TestBtn");
		Until(() => Find("UILayer/TestModulePrefab(Clone)") != null);
		Type("UILayer/TestModulePrefab(Clone)/Command", command);
		Click("UILayer/TestModulePrefab(Clone)/SubmitBtn");
		Until(() => TipShown("Gm Cmd"));
		ProxyTestModule.Close();
	}

	// A grade-up while the main UI shows plays the level effect on the grade, over the effect layer's backdrop; the
	// effect goes when it has run, and the backdrop with it.
	[Fact]
	public void GradeUpPlaysTheLevelEffectOnTheMainUi()
	{
		EnterCity("w9user", "特效壬");
		Until(() => !UIManager.UILOCK);
		Gm("#add_player_exp 500");
		Until(() => Text(MAIN + "TopLeftAnchor/PlayerInfoPane/LvLabel") == "3");
		const string EFFECT = "UILayer/PlayEffectPrefab(Clone)/";
		Until(() => Shown(EFFECT + "eff_UI_IconEffects_009"));
		Assert.Equal(Find(MAIN + "TopLeftAnchor/PlayerInfoPane/UpgradeEffect").transform.position, Find(EFFECT + "eff_UI_IconEffects_009").transform.position);
		Assert.True(Shown(EFFECT + "Bg"));
		Until(() => !Shown(EFFECT + "eff_UI_IconEffects_009"));
		Assert.False(Shown(EFFECT + "Bg"));
	}

	// A buff prop used from the bag puts its buff in the main UI's buff pane with its time left; a click on it offers to
	// take it off, and the server takes it off the role and the pane. Taking off a buff the role doesn't carry is refused.
	[Fact]
	public void BuffPropShowsItsBuffOnTheMainUiUntilTakenOff()
	{
		EnterCity("w1buff", "状态己");
		Until(() => !UIManager.UILOCK);
		Gm("#add_item 21006 1");
		const string MENU = "UILayer/NewMainModulePrefab(Clone)/TabViewContainer/";
		const string PACKET = MENU + "ContentLocator/PacketNavigatorContentPane(Clone)/";
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/6/5_Packet");
		Until(() => Shown(PACKET + "ItemsPanel/UITable/ItemCell_21006"));
		Click(PACKET + "ItemsPanel/UITable/ItemCell_21006");
		Click(PACKET + "UseButton");
		Until(() => PlayerBuffControl.Instance.GetPlayerBuffMark(2101) != null);
		Click(MENU + "ClosePanel/CloseButton");
		const string BUFF = MAIN + "TopLeftAnchor/BuffPane/Table/BuffItem(Clone)";
		Until(() => Shown(BUFF) && Text(BUFF + "/Label") != "");
		Assert.Matches("^(60|59)m$", Text(BUFF + "/Label"));
		Assert.Equal("buff_exp", Find(BUFF + "/BuffSprite").GetComponent<UISprite>().spriteName);

		Click(BUFF);
		Until(() => Shown("UILayer/ConfirmWindow(Clone)/OkButton"));
		Assert.StartsWith("打怪经验加倍", Text("UILayer/ConfirmWindow(Clone)/InfoLabel"));
		Click("UILayer/ConfirmWindow(Clone)/OkButton");
		Until(() => !Shown(BUFF));
		GameServer.PlayerState p = GameServer.GameServerStub.PlayerOnline("状态己");
		Assert.False(p.buffUntil.ContainsKey(2101));
		Assert.Empty(PlayerModel.Instance.GetPlayer().buffs);

		GameServer.Actions actions = new GameServer.Actions(new GameServer.StaticTables(System.IO.Path.Combine(Setup.Root, "Data", "StaticData")), new GameServer.PlayerStore());
		GameServer.Session session = new GameServer.Session();
		session.player = p;
		Assert.Equal("您没有这个状态", ((cn.gecko.broadcast.ErrorResponse)actions.Handle(session, WorldGroupTests.Request("/player/removeBuff", 2101))).message);
	}

	// The map window's scene tab lists the provinces of the area the hero stands in (AreaMap, ProvinceMap rows) and the
	// scene's NPCs; a province lists its scenes in walking order from the area's scene. The scene the hero stands in is
	// refused with a tip; another one closes the window and walks the hero there.
	[Fact]
	public void SceneTabListsProvinceScenesAndNpcsAndWalksToAScene()
	{
		EnterCity("w5scenes", "场景癸");
		Until(() => !UIManager.UILOCK);
		Until(() => Text(MAIN + "TopRightAnchor/ScenesName") == "主城");
		Click(MAIN + "TopRightAnchor/ScenesName");
		const string WIN = "UILayer/MapAndScenesWin(Clone)/Win/";
		const string PANEL = WIN + "ScenePanel/";
		Until(() => Shown(WIN + "Tabs/SceneTab"));
		Click(WIN + "Tabs/SceneTab");
		Until(() => Shown(PANEL + "AreaScenePanel/AreadSceneButtonCell(Clone)/Label"));
		Assert.Equal("中州", Text(PANEL + "AreaScenePanel/AreadSceneButtonCell(Clone)/Label"));
		Until(() => Find(PANEL + "NpcPanel/NpcGroup").transform.childCount > 0);
		Assert.Contains("杂货商人", Find(PANEL + "NpcPanel/NpcGroup").GetComponentsInChildren<UILabel>().Select(l => l.text));

		Click(PANEL + "AreaScenePanel/AreadSceneButtonCell(Clone)");
		Transform zone = Find(PANEL + "ZoneScenePanel").transform;
		Until(() => zone.childCount == 2 && Text(PANEL + "ZoneNameLabel") == "中州");
		Assert.Equal("主城", zone.GetChild(0).Find("Label").GetComponent<UILabel>().text);
		Assert.Equal("青竹林", zone.GetChild(1).Find("Label").GetComponent<UILabel>().text);
		UICamera.Click(zone.GetChild(0).gameObject);
		Until(() => TipShown("您已经在此场景了"));
		UICamera.Click(zone.GetChild(1).gameObject);
		Until(() => !Shown("UILayer/MapAndScenesWin(Clone)"));
		Until(() => Text(MAIN + "TopRightAnchor/ScenesName") == "青竹林");
		Assert.Equal(1002, GameServer.GameServerStub.PlayerOnline("场景癸").sceneId);
	}

	// Guide (little helper): reaching grade 4 brings the helper's escort tip of that grade (LittleHelper row) over the main
	// UI with the pointer on it; a click on its text walks the hero to the escort head (StaticConfig 1293) and his dialogue
	// opens. Shown once: its count is kept on the device.
	[Fact]
	public void AssistantTipOfTheGradeWalksToItsNpc()
	{
		EnterCity("wassist", "助手子");
		Until(() => !UIManager.UILOCK);
		const string TIP = "UILayer/MainUI(Clone)/GuidAssistantAnchor/GuideAssistantGeneric(Clone)/UIFrame/";
		Assert.False(Shown(TIP + "Text"));
		Gm("#add_player_exp 1400");
		Until(() => Shown(TIP + "Text/Title"));
		Assert.Equal("问途", Text(TIP + "Text/Title"));
		Assert.Equal("点击前往镖头", Text(TIP + "Text/Tips"));
		Assert.True(PointToGameObject.Instance.HasPointTo());
		Click(TIP + "Text");
		Until(() => !Shown(TIP + "Text") && !PointToGameObject.Instance.HasPointTo());
		Until(() => Shown("UILayer/NpcDialogue(Clone)/Dialogue/NameLabel"));
		Assert.Equal("镖头", Text("UILayer/NpcDialogue(Clone)/Dialogue/NameLabel"));
		Assert.Equal("19,1", AppUtils.LoadLocalString("AssistantShowTime"));
	}

	// Guide (joystick): the first time the joystick is switched on, the finger points at it, put where the thumb goes; a
	// touch on it ends the pointer. Switched on again, no guide (shown once, kept on the device).
	[Fact]
	public void JoystickSwitchedOnShowsTheFingerOnTheJoystickOnce()
	{
		EnterCity("wstick", "摇杆丑");
		Until(() => !UIManager.UILOCK);
		Assert.False(PointToGameObject.Instance.HasPointTo());
		Click("UILayer/MainUI(Clone)/JoystickAnchor/JoystickSwitch");
		Until(() => PointToGameObject.Instance.HasPointTo());
		const string STICK = "UILayer/MainUI(Clone)/JoystickAnchor/VirtualJoystick/";
		Assert.True(Shown(STICK + "JoystickBackground"));
		Assert.True(Shown("UILayer/MainUI(Clone)/GuideAnchor/GuideFinger"));
		Assert.Equal(Find(STICK + "JoystickBackground").transform.position.x, Find("UILayer/MainUI(Clone)/GuideAnchor/GuideFinger").transform.position.x);
		Click("UILayer/MainUI(Clone)/JoystickAnchor/VirtualJoystick");
		Until(() => !PointToGameObject.Instance.HasPointTo());

		Click("UILayer/MainUI(Clone)/JoystickAnchor/JoystickSwitch");
		Click("UILayer/MainUI(Clone)/JoystickAnchor/JoystickSwitch");
		Assert.True(WorldJoystick.isControlByJoystick);
		for (int i = 0; i < 10; i++) FrameLoop.Tick(1f / 30f);
		Assert.False(PointToGameObject.Instance.HasPointTo());
	}

	// Guide (stamina): stamina spent down to nothing puts the stamina-short icon in the guide row; while the hero hangs up
	// in the field a click on it is refused with a tip, otherwise it takes the icon away; stamina gained takes it away too.
	[Fact]
	public void StaminaSpentPutsUpTheStaminaShortIcon()
	{
		EnterCity("wpoint", "体力寅");
		Until(() => !UIManager.UILOCK);
		const string ICON = "UILayer/MainUI(Clone)/GuideUIAnchor/GuidePlayerPointButton(Clone)";
		Gm("#add_point 10");
		Until(() => PlayerModel.Instance.GetWealth().point == 10);
		Assert.False(Shown(ICON));
		Gm("#add_point -10");
		Until(() => Shown(ICON));
		Gm("#add_point 5");
		Until(() => !Shown(ICON));
		Gm("#add_point -5");
		Until(() => Shown(ICON));

		WorldManager.Instance.Enter(1002);
		Until(() => Text(MAIN + "TopRightAnchor/ScenesName") == "青竹林" && Text(MAIN + "TopRightAnchor/PositionLabel") == "x:8 y:8");
		Click("UILayer/MainUI(Clone)/runButton");
		Assert.True(PlayerModel.Instance.IsAutoHangUp());
		Click(ICON);
		Until(() => TipShown("挂机状态不能进行该操作"));
		Assert.True(Shown(ICON));
		Click("UILayer/MainUI(Clone)/runButton");
		Click(ICON);
		Until(() => !Shown(ICON));
	}
}
