using Xunit;

// Group C through the game: the tower (its grade and guide, entry view, a run, mop-up, ranking), copies, the maze and the boss activity.
public class CopyTowerBossTests : Play, System.IDisposable
{
	/// <summary>The main menu the tower was opened from (hidden under the tower's views) closes with the session.</summary>
	void System.IDisposable.Dispose()
	{
		ProxyTowerModule.CloseRankingView();
		ProxyTowerModule.CloseChallengeViewName();
		ProxyMainModule.Close();
		Dispose();
	}

	const string ENTRY = "UILayer/TowerEntryView(Clone)/";
	const string CHALLENGE = "UILayer/TowerChallengeView(Clone)/";

	const string MAIN = "UILayer/MainUI(Clone)/MainUIObject/";
	const string DONGFU = "UILayer/NewMainModulePrefab(Clone)/TabViewContainer/ContentLocator/DongfuContainer(Clone)/";

	/// <summary>A GM command through the developer test window.</summary>
	static void Gm(string command)
	{
		if (Find("UILayer/TestModulePrefab(Clone)/Command") == null) Click(MAIN + "TopLeftAnchor/PlayerInfoPane/TestBtn");
		Type("UILayer/TestModulePrefab(Clone)/Command", command);
		Click("UILayer/TestModulePrefab(Clone)/SubmitBtn");
	}

	/// <summary>The tower as the cave's tower button opens it (function menu, cave), once the role has the tower's grade.</summary>
	static void OpenTower()
	{
		// the main UI's infos are asked one after another on entering (the tower's among them, passed below its grade as soon
		// as the arena's, the one before it, has come): that step is let pass first
		Until(() => ChallengeUIInfoModel.Instance.GetChallengeDto() != null);
		Gm("#add_player_exp 500");
		Until(() => PlayerModel.Instance.GetPlayer().grade == 3);
		ProxyTestModule.Close();
		Click("UILayer/MainUI(Clone)/MainUIObject/BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/1/0_Dongfu");
		Until(() => Find("UILayer/NewMainModulePrefab(Clone)/TabViewContainer/ContentLocator/DongfuContainer(Clone)/syt_button") != null);
		Click("UILayer/NewMainModulePrefab(Clone)/TabViewContainer/ContentLocator/DongfuContainer(Clone)/syt_button");
		Until(() => Find(ENTRY + "RemainCountLbl") != null && Text(ENTRY + "RemainCountLbl") != "");
	}

	[Fact]
	public void TowerEntryStartsARunOnTheFirstFloorAndShowsTheRanking()
	{
		EnterCity("tower1", "塔上客");
		OpenTower();
		Assert.Equal("3", Text(ENTRY + "RemainCountLbl"));
		Assert.Equal("没有记录", Text(ENTRY + "HistoryTopLbl"));
		Click(ENTRY + "BeginChallengeBtn");
		Until(() => Find(CHALLENGE + "LeftTowerCountLbl") != null);
		Assert.Equal("第1层", Text(CHALLENGE + "RightTowerCountLbl"));
		Assert.Null(Find(CHALLENGE + "AutomaticBtn"));
		Click(CHALLENGE + "RankBtn");
		Until(() => Find("UILayer/TowerRankingListView(Clone)/NoRankLbl") != null && Text("UILayer/TowerRankingListView(Clone)/NoRankLbl") != "");
		Assert.Equal("暂时无人入榜", Text("UILayer/TowerRankingListView(Clone)/NoRankLbl"));
	}

	[Fact]
	public void TowerFloorPreviewsItsMonstersDropAndTheRankingShowsTheClimbersPower()
	{
		EnterCity("tower5", "塔中人");
		OpenTower();
		Click(ENTRY + "BeginChallengeBtn");
		// the floor's preview names what its monster drops
		const string DROP = CHALLENGE + "DropOut/Table/TrophyItemCellPrefab(Clone)/Name";
		Until(() => Find(DROP) != null);
		Assert.Matches(@"^\[\w+\]妖灵经验丹\[-\]$", Text(DROP));
		Click(CHALLENGE + "ChallengeBtn");
		FightToTheReport();
		Until(() => Find(CHALLENGE + "RightTowerCountLbl") != null && Text(CHALLENGE + "RightTowerCountLbl") == "第2层");
		Assert.Equal(1, GameServer.GameServerStub.PlayerOnline("塔中人").BagCount(20501));
		Click(CHALLENGE + "RankBtn");
		const string RANK = "UILayer/TowerRankingListView(Clone)/Table/TowerRankingItem(Clone)/";
		Until(() => Find(RANK + "Fighting") != null);
		Assert.Matches(@"^\[\w+\]塔中人\[-\]$", Text(RANK + "Name"));
		Assert.Matches(@"^\[\w+\][1-9]\d*\[-\]$", Text(RANK + "Fighting"));
	}

	/// <summary>Opens the tower, wins its first floor, goes back and starts the mop-up (its gold completion offered).</summary>
	static void StartMopUpAfterTheFirstFloor()
	{
		OpenTower();
		Click(ENTRY + "BeginChallengeBtn");
		Until(() => Find(CHALLENGE + "ChallengeBtn") != null);
		Click(CHALLENGE + "ChallengeBtn");
		FightToTheReport();
		Until(() => Find(CHALLENGE + "ChoseAgainBtn") != null && Find(CHALLENGE + "RightTowerCountLbl") != null && Text(CHALLENGE + "RightTowerCountLbl") == "第2层");
		Click(CHALLENGE + "ChoseAgainBtn");
		Until(() => Find(ENTRY + "HistoryTopLbl") != null && Text(ENTRY + "HistoryTopLbl") == "1");
		Click(ENTRY + "BeginChallengeBtn");
		Until(() => Find(CHALLENGE + "AutomaticBtn") != null);
		Click(CHALLENGE + "AutomaticBtn");
		Until(() => Find("UILayer/TwoCheckBoxWindow(Clone)/SureBtn") != null);
		Click("UILayer/TwoCheckBoxWindow(Clone)/SureBtn");
		Until(() => Text(CHALLENGE + "ChallengeBtn/Label") == "元宝完成");
	}

	[Fact]
	public void TowerFloorWonRaisesTheBestAndItsMopUpEndsInTheFinishView()
	{
		EnterCity("tower2", "登塔者");
		StartMopUpAfterTheFirstFloor();
		Click(CHALLENGE + "ChallengeBtn");
		Until(() => Find("UILayer/TipLabelPrefab(Clone)") != null && Text("UILayer/TipLabelPrefab(Clone)") == "元宝不足");
		// the server pushes the floor's end when its time is up: the finish view follows by itself
		Until(() => Find("UILayer/TowerMopUpFinishView(Clone)/TowerIdLbl") != null);
		Assert.Equal("本次扫到[2aff00]2[-]层:", Text("UILayer/TowerMopUpFinishView(Clone)/TowerIdLbl"));
		Assert.StartsWith("人物经验:[2aff00] + 10", Text("UILayer/TowerMopUpFinishView(Clone)/RewardLbl"));
		// the floor won and the floor mopped up gave their own rewards: 20 silver, 10 exp and 8 pet exp each
		Until(() => PlayerModel.Instance.GetPlayer().wealth.silver == 1040 && PlayerModel.Instance.GetPlayer().exp == 20);
		GameServer.PlayerState role = GameServer.GameServerStub.PlayerOnline("登塔者");
		Assert.Equal(16, role.pets.Find(d => d.id == role.firstLineup[0]).exp);
	}

	[Fact]
	public void TowerEntryMarkersShowTheChosenModesBest()
	{
		EnterCity("tower6", "两难客");
		GameServer.GameServerStub.PlayerOnline("两难客").towerTop[0] = 10;
		OpenTower();
		// the easy best of 10 lights a marker for each five floors
		Assert.NotNull(Find(ENTRY + "TowerCount/Mark1/Sprite (dd)"));
		Assert.Null(Find(ENTRY + "TowerCount/Mark2/Sprite (dd)"));
		// the hard mode, without a best, lights none
		Click(ENTRY + "HardBtn");
		Until(() => Text(ENTRY + "HistoryTopLbl") == "没有记录");
		Assert.Null(Find(ENTRY + "TowerCount/Mark0/Sprite (dd)"));
		Assert.NotNull(Find(ENTRY + "TowerCount/Mark0/Sprite (dd1)"));
		Assert.Null(Find(ENTRY + "TowerCount/Mark1/Sprite (dd)"));
	}

	[Fact]
	public void HardFloorWonBelowTheHardBestKeepsThatBest()
	{
		EnterCity("tower7", "险峰客");
		GameServer.GameServerStub.PlayerOnline("险峰客").towerTop[1] = 10;
		OpenTower();
		Click(ENTRY + "HardBtn");
		Until(() => Text(ENTRY + "HistoryTopLbl") == "10");
		Click(ENTRY + "BeginChallengeBtn");
		Until(() => Find(CHALLENGE + "ChallengeBtn") != null);
		Click(CHALLENGE + "ChallengeBtn");
		FightToTheReport();
		Until(() => Find(CHALLENGE + "ChoseAgainBtn") != null && Find(CHALLENGE + "RightTowerCountLbl") != null && Text(CHALLENGE + "RightTowerCountLbl") == "第2层");
		Click(CHALLENGE + "ChoseAgainBtn");
		Until(() => Find(ENTRY + "HardBtn") != null);
		Click(ENTRY + "HardBtn");
		Until(() => Text(ENTRY + "HistoryTopLbl") != "没有记录");
		Assert.Equal("10", Text(ENTRY + "HistoryTopLbl"));
	}

	[Fact]
	public void MopUpEndedWithTheTowerClosedPutsUpItsIconWhichShowsTheReport()
	{
		EnterCity("tower3", "扫塔人");
		StartMopUpAfterTheFirstFloor();
		Click(CHALLENGE + "CloseBtn");
		Until(() => Find(CHALLENGE + "CloseBtn") == null);
		const string ICON = "UILayer/MainUI(Clone)/GuideUIAnchor/GuideOpenMopUp(Clone)";
		Until(() => Find(ICON) != null);
		Click(ICON);
		Until(() => Find("UILayer/TowerMopUpFinishView(Clone)/TowerIdLbl") != null);
		Assert.Equal("本次扫到[2aff00]2[-]层:", Text("UILayer/TowerMopUpFinishView(Clone)/TowerIdLbl"));
		Assert.Null(Find(ICON));
	}

	/// <summary>What the guide pointer points at, or null.</summary>
	static UnityEngine.GameObject Pointed()
	{
		if (!PointToGameObject.Instance.HasPointTo()) return null;
		return typeof(PointToGameObject).GetField("_pointToObject", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(PointToGameObject.Instance) as UnityEngine.GameObject;
	}

	[Fact]
	public void TowerOpensAtItsGradeWhoseGuideLeadsThroughTheCaveToIt()
	{
		EnterCity("tower4", "初登塔");
		Until(() => ChallengeUIInfoModel.Instance.GetChallengeDto() != null);
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/1/0_Dongfu");
		Until(() => Find(DONGFU + "syt_button") != null);
		Click(DONGFU + "syt_button");
		Until(() => TipShown("『延维塔』要3级才能开启"));
		Assert.Null(Find(ENTRY + "BeginChallengeBtn"));
		ProxyMainModule.Close();

		// the grade reached: the guide points at the head, then the cave's tab, then the tower's button
		Gm("#add_player_exp 500");
		Until(() => Pointed() == Find(MAIN + "TopLeftAnchor/PlayerInfoPane/HeadSprite"));
		ProxyTestModule.Close();
		Tap(MAIN + "TopLeftAnchor/PlayerInfoPane/HeadSprite");
		// the head opens the main menu; the guide goes on at its cave tab (or at once in the cave, when the menu opens there)
		const string CAVE = "UILayer/NewMainModulePrefab(Clone)/TabViewContainer/TabBarGroup/Dongfu";
		Until(() => Pointed() != null && (Pointed() == Find(CAVE) || Pointed() == Find(DONGFU + "syt_button")));
		if (Pointed() == Find(CAVE)) Tap(CAVE);
		Until(() => Pointed() != null && Pointed() == Find(DONGFU + "syt_button"));
		Tap(DONGFU + "syt_button");
		Until(() => Find(ENTRY + "BeginChallengeBtn") != null);
	}

	const string COPY = "UILayer/PlayerCopyContent(Clone)/";
	const string OVERLAY = "UILayer/MainUI(Clone)/MainUIObject/TopRightCopy(Clone)/";

	const string BATTLE = "UILayer/BattleSceneUIPrefab(Clone)/";

	static void Tap(string path)
	{
		Click(path);
		for (int i = 0; i < 5; i++) UnityEngine.FrameLoop.Tick(1f / 30f);
	}

	static string Field(MonsterController.MonsterSide side)
	{
		return "BattleLayer/BattleScene/BattleController/" + BattleManager.Instance.GetBattleController().GetMonsters(side, true)[0].name;
	}

	/// <summary>The battle that has come up fought with the first skill until its report; then back to the world.</summary>
	static void FightToTheReport(string reportPath = "UILayer/GameReportPrefab(Clone)")
	{
		Until(() => BattleManager.Instance.GetBattleController() != null && BattleManager.Instance.GetBattleController().GetMonsters(MonsterController.MonsterSide.Enemy, true).Count > 0
			&& Find(BATTLE + "Anchor-Right/InstructionPanel/BattleButton") != null);
		System.DateTime start = System.DateTime.UtcNow;
		Until(() => System.DateTime.UtcNow > start.AddSeconds(1.5));
		BattleController bc = BattleManager.Instance.GetBattleController();
		while (Find(reportPath) == null)
		{
			Tap(Field(MonsterController.MonsterSide.Player));
			Tap(BATTLE + "Anchor-Left_Center/SkillPanel/Skill1");
			Tap(Field(MonsterController.MonsterSide.Enemy));
			Until(() => bc.battleState == BattleController.BattleSceneStat.BATTLE_READY || Find(reportPath) != null);
		}
		Until(() => !BattleManager.IsBattlePlaying());
	}

	/// <summary>The hero arrived at a monster of the scene it was sent to (the unit's trigger on arrival); its battle is fought out.</summary>
	static void FightMonster(int npcId)
	{
		Until(() => WorldManager.Instance.GetNpcView() != null && WorldManager.Instance.GetNpcView().GetNpcUnit(npcId) != null);
		((MonsterUnit)WorldManager.Instance.GetNpcView().GetNpcUnit(npcId)).DoTrigger();
		FightToTheReport();
	}

	[Fact]
	public void CopyIsPassedWhenItsMonstersAreBeaten()
	{
		EnterCity("copy2", "破洞客");
		ProxyCopyModule.Open(2401);
		Until(() => Find(COPY + "ChallengeBtn") != null && Text(COPY + "RemainSumLbl") != "");
		Click(COPY + "ChallengeBtn");
		Until(() => Find(OVERLAY + "Remainder/RemainPetCountLbl") != null && Text(OVERLAY + "Remainder/RemainPetCountLbl") != "");
		int silver = PlayerModel.Instance.GetPlayer().wealth.silver;
		string petId = PlayerModel.Instance.getLineupDto().first[0].petDto.id;
		FightMonster(24011);
		Until(() => PlayerModel.Instance.GetPlayer().wealth.silver != silver && PetCageModel.Instance.GetPetDto(petId).exp > 0);
		int fight = PlayerModel.Instance.GetPlayer().wealth.silver - silver;
		long fightPetExp = PetCageModel.Instance.GetPetDto(petId).exp;
		// grade 1's need, as the pet tab reads it
		long need = PetCageModel.Instance.GetPetDto(petId).petGrade.needExp[0];
		Assert.False(CopyModel.Instance.isCopyPassed);
		FightMonster(24012);
		Until(() => CopyModel.Instance.isCopyPassed);
		Until(() => Text(OVERLAY + "Remainder/RemainPetCountLbl") == "[f8c460]已通关[-]");
		// the second monster's fight pays as the first did, and the pass its fall's 200 silver
		Until(() => PlayerModel.Instance.GetPlayer().wealth.silver == silver + 2 * fight + 200);
		// and its pet exp (item 5) to the fighting pet: with the two fights' it passes grade 1's need
		com.obrevel.xy.modules.player.data.FallItem fall = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.FallItem>(24301);
		Until(() => PetCageModel.Instance.GetPetDto(petId).grade == 2
			&& PetCageModel.Instance.GetPetDto(petId).exp == 2 * fightPetExp + fall.itemCount[fall.itemId.IndexOf(5)] - need);
		// the pet tab then reads grade 2's need
		Assert.Equal(DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.PetGrade>(2).needExp[0], PetCageModel.Instance.GetPetDto(petId).petGrade.needExp[0]);
	}

	[Fact]
	public void CopyIsEnteredWithItsMonstersAndLeftForLater()
	{
		EnterCity("copy1", "洞中客");
		ProxyCopyModule.Open(2401);
		Until(() => Find(COPY + "RemainSumLbl") != null && Text(COPY + "RemainSumLbl") != "");
		Assert.Equal("3/3", Text(COPY + "RemainSumLbl"));
		Click(COPY + "ChallengeBtn");
		Until(() => Find(OVERLAY + "Remainder/RemainPetCountLbl") != null && Text(OVERLAY + "Remainder/RemainPetCountLbl") != "");
		Assert.Equal("青丘洞", Text("UILayer/MainUI(Clone)/MainUIObject/TopRightAnchor/ScenesName"));
		Assert.Equal("剩余怪物:2", Text(OVERLAY + "Remainder/RemainPetCountLbl"));
		Click(OVERLAY + "LeaveBtn");
		Until(() => Find("UILayer/ConfirmWindow(Clone)/CancelButton") != null);
		Click("UILayer/ConfirmWindow(Clone)/CancelButton");
		Until(() => Text("UILayer/MainUI(Clone)/MainUIObject/TopRightAnchor/ScenesName") == "主城");
		Assert.Null(Find(OVERLAY + "LeaveBtn"));
		ProxyCopyModule.Open(2401);
		Until(() => Find(COPY + "RemainSumLbl") != null && Text(COPY + "RemainSumLbl") != "");
		Assert.Equal("2/3", Text(COPY + "RemainSumLbl"));
	}

	const string BOSS = "UILayer/MainUI(Clone)/MainUIObject/BossActivityView/";

	[Fact]
	public void BossActivityIsEnteredFromItsButtonAndItsBossFoughtOnceItBegins()
	{
		EnterCity("boss1", "除妖人");
		System.DateTime start = System.DateTime.UtcNow;
		Until(() => System.DateTime.UtcNow > start.AddSeconds(1.5));
		Gm("#add_player_exp 30000");
		Until(() => PlayerModel.Instance.GetPlayer().grade >= 10);
		ProxyTestModule.Close();
		// the activity opens (its hour come, 10 seconds of its ready time left): the button to it comes up for the
		// roles of its grade
		GameServer.Actions.BossOpensAt = System.DateTime.Now.AddSeconds(-50);
		const string BUTTON = "UILayer/MainUI(Clone)/MainUIObject/TopRightAnchor/ActivityGroup/0_BossBtn";
		Until(() => Find(BUTTON) != null);
		Click(BUTTON);
		Until(() => Find("UILayer/ConfirmWindow(Clone)/OkButton") != null);
		Click("UILayer/ConfirmWindow(Clone)/OkButton");
		Until(() => Find(BOSS + "BossBar/NameLbl") != null && Text("UILayer/MainUI(Clone)/MainUIObject/TopRightAnchor/ScenesName") == "岁阴秽土");
		Assert.StartsWith("岁阴妖王", Text(BOSS + "BossBar/NameLbl"));
		int maxHp = BossModel.Instance.activityInfo.bossInfo.bossMaxHp;
		Assert.Equal(maxHp + "/" + maxHp, Text(BOSS + "BossBar/HpLbl"));
		Assert.Equal("参加人数:1", Text(BOSS + "BossRight/NumberLbl"));

		// not yet begun: the boss can't be fought
		Until(() => WorldManager.Instance.GetNpcView() != null && WorldManager.Instance.GetNpcView().GetNpcUnit(24061) != null);
		MonsterUnit boss = (MonsterUnit)WorldManager.Instance.GetNpcView().GetNpcUnit(24061);
		Assert.True(BossModel.Instance.IsBossReadyState());
		boss.DoTrigger();
		Until(() => TipShown("活动尚未开始，请耐心等待"));
		Until(() => BossModel.Instance.IsBossProgressState());
		boss.DoTrigger();
		FightToTheReport("UILayer/BossGameReportPrefab(Clone)");
		int damage = maxHp - BossModel.Instance.activityInfo.bossInfo.bossHp;
		Assert.True(damage > 0);
		Until(() => Text(BOSS + "BossRight/MyAttackTimesLbl") == "1");
		Assert.Equal(BossModel.Instance.activityInfo.bossInfo.bossHp + "/" + maxHp, Text(BOSS + "BossBar/HpLbl"));
		Assert.Equal(1, BossModel.Instance.activityInfo.topList.Count);

		Click(BOSS + "BossRight/LeaveBtn");
		Until(() => Find("UILayer/ConfirmWindow(Clone)/OkButton") != null);
		Click("UILayer/ConfirmWindow(Clone)/OkButton");
		Until(() => Text("UILayer/MainUI(Clone)/MainUIObject/TopRightAnchor/ScenesName") == "主城" && Find(BOSS + "BossBar") == null);
	}

	const string DAILY = "UILayer/SingleDailyMissionPanel(Clone)/";
	const string BOSS_LIST = DAILY + "ContentPanel/TabBossListController(Clone)/";

	/// <summary>The daily panel (main UI's daily button) on its boss list tab.</summary>
	static void OpenBossList()
	{
		Click(MAIN + "TopRightAnchor/Daily/DailyBtn");
		Until(() => Find(DAILY + "TabPanel/TabBar") != null);
		string tab = null;
		foreach (UnityEngine.Transform t in Find(DAILY + "TabPanel/TabBar").transform)
		{
			if (t.name.EndsWith("TabButton_Tab_Daily_BossList")) tab = DAILY + "TabPanel/TabBar/" + t.name;
		}
		Click(tab);
		Until(() => Find(BOSS_LIST + "BossList/Table/BossListItem(Clone)/BossNameLbl") != null);
	}

	[Fact]
	public void BossListShowsTheScenesBossAndWhoKilledIt()
	{
		EnterCity("boss2", "斩妖客");
		OpenBossList();
		Assert.EndsWith("竹林妖王", Text(BOSS_LIST + "BossList/Table/BossListItem(Clone)/BossNameLbl"));
		Assert.EndsWith("青竹林", Text(BOSS_LIST + "BossList/Table/BossListItem(Clone)/SceneNameLbl"));
		Assert.Equal("[f1b74c]竹林妖王", Text(BOSS_LIST + "BossNameLbl"));
		Assert.Equal("", Text(BOSS_LIST + "KillerName"));
		ProxySingleDailyMissionContent.Close();

		// the boss beaten in its scene: the list names its killer; it can't be fought again until it comes back
		WorldManager.Instance.Enter(1002);
		Until(() => Text(MAIN + "TopRightAnchor/ScenesName") == "青竹林");
		FightMonster(24071);
		OpenBossList();
		Assert.Equal("击杀者： [f1b74c]斩妖客[-]", Text(BOSS_LIST + "KillerName"));
		Assert.NotEqual("", Text(BOSS_LIST + "BossList/Table/BossListItem(Clone)/RefreshTimeLbl"));
		ProxySingleDailyMissionContent.Close();
		((MonsterUnit)WorldManager.Instance.GetNpcView().GetNpcUnit(24071)).DoTrigger();
		Until(() => TipShown("Boss已被击杀，请等待刷新"));
	}

	const string MAZE = "UILayer/MainUI(Clone)/MainUIObject/TopRightMaze(Clone)/";

	/// <summary>The hero arrived at a maze portal it was sent to (the unit's trigger on arrival).</summary>
	static void ReachMazePortal(int npcId)
	{
		Until(() => WorldManager.Instance.GetNpcView() != null && WorldManager.Instance.GetNpcView().GetNpcUnit(npcId) != null);
		(WorldManager.Instance.GetNpcView().GetNpcUnit(npcId) as TriggerNpcUnit).DoTrigger();
	}

	/// <summary>A tap on the ground point (x, z), as the host's tap: the hero walks there and meets who stands there.</summary>
	static void Tap(float x, float z)
	{
		UnityEngine.Input.mousePosition = LayerManager.Instance.getWorldCamera().WorldToScreenPoint(new UnityEngine.Vector3(x, 0f, z));
		UnityEngine.Input.SetMouseButton(0, true);
		UnityEngine.FrameLoop.Tick(1f / 30f);
		UnityEngine.Input.SetMouseButton(0, false);
	}

	[Fact]
	public void MazeIsEnteredGoesDownALayerRefusesADelayWithoutGoldAndIsLeft()
	{
		EnterCity("maze1", "迷宫客");
		ReachMazePortal(24051);
		Until(() => Find(MAZE + "SceneNameLbl") != null && Text("UILayer/MainUI(Clone)/MainUIObject/TopRightAnchor/ScenesName") == "幻影迷宫·第1层");
		Assert.Equal("幻影迷宫·第1层", Text(MAZE + "SceneNameLbl"));
		Until(() => Text(MAZE + "RemainTimeLbl").StartsWith("00:29:"));
		// a tap on the portal 迷宫深处 walks the hero to it, and it takes the hero down
		Until(() => WorldManager.Instance.GetNpcView().GetNpcUnit(24052) != null && WorldManager.Instance.GetNpcView().GetNpcUnit(24052).GetNpcColliderGO() != null);
		Tap(14, 8);
		Until(() => Find(MAZE + "Btns/NextBtn") == null);
		Assert.Equal("幻影迷宫·第2层", Text(MAZE + "SceneNameLbl"));
		Click(MAZE + "Btns/DelayedBtn");
		Until(() => Find("UILayer/ConfirmWindow(Clone)/OkButton") != null);
		Click("UILayer/ConfirmWindow(Clone)/OkButton");
		Until(() => Find("UILayer/TipLabelPrefab(Clone)") != null && Text("UILayer/TipLabelPrefab(Clone)") == "元宝不足");
		Click(MAZE + "Btns/LeaveBtn");
		Until(() => Find("UILayer/ConfirmWindow(Clone)/OkButton") != null);
		Click("UILayer/ConfirmWindow(Clone)/OkButton");
		Until(() => Text("UILayer/MainUI(Clone)/MainUIObject/TopRightAnchor/ScenesName") == "主城" && Find(MAZE + "Btns/LeaveBtn") == null);
	}

	[Fact]
	public void MazeNextLayerCostsAnEyeStoneOrItsPriceInGold()
	{
		EnterCity("maze3", "探路客");
		System.DateTime start = System.DateTime.UtcNow;
		Until(() => System.DateTime.UtcNow > start.AddSeconds(1.5));
		Gm("#add_gold 100");
		Until(() => PlayerModel.Instance.GetPlayer().wealth.gold == 100);
		ProxyTestModule.Close();
		ReachMazePortal(24051);
		Until(() => Find(MAZE + "Btns/NextBtn") != null && Text(MAZE + "SceneNameLbl") == "幻影迷宫·第1层");
		// without a stone, its price in gold (the box ticked)
		Click(MAZE + "Btns/NextBtn");
		Until(() => Find("UILayer/ConfirmWindow(Clone)/OkButton") != null);
		Assert.Equal("可消耗1个天眼石瞬间到达下一层迷宫", Text("UILayer/ConfirmWindow(Clone)/InfoLabel"));
		Click("UILayer/ConfirmWindow(Clone)/CheckBox");
		Click("UILayer/ConfirmWindow(Clone)/OkButton");
		Until(() => Text(MAZE + "SceneNameLbl") == "幻影迷宫·第2层" && PlayerModel.Instance.GetPlayer().wealth.gold == 0);
	}

	[Fact]
	public void MazeWhoseTimeIsUpPutsTheRoleBackInTheCity()
	{
		EnterCity("maze2", "迷途客");
		ReachMazePortal(24051);
		Until(() => Find(MAZE + "SceneNameLbl") != null && Text("UILayer/MainUI(Clone)/MainUIObject/TopRightAnchor/ScenesName") == "幻影迷宫·第1层");
		// the maze's time is run down on the server: it puts the role back and tells the client
		GameServer.PlayerState me = GameServer.GameServerStub.PlayerOnline("迷途客");
		me.mazeExpireAt = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		Until(() => Text("UILayer/MainUI(Clone)/MainUIObject/TopRightAnchor/ScenesName") == "主城");
		Assert.Equal(0, me.mazeLayer);
		Assert.Equal(1001, me.sceneId);
	}
}
