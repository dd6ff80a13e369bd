using System.Collections.Generic;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.scene.model;
using UnityEngine;
using Xunit;

public class BattleTests
{
	static GameObject Node(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>The game scene's layers and cameras, the player "p1" logged on, and the main UI that the battle and UIManager look up.</summary>
	static void GameScene()
	{
		Setup.Client();
		foreach (string layer in new string[] { "WorldLayer", "StoryLayer", "BattleLayer", "CamPrivot" }) Node(null, layer);
		GameObject ui = Node(null, "UILayer");
		ui.AddComponent<UIRoot>();
		ui.AddComponent<UIPanel>();
		Node(ui, "UICamera").AddComponent<Camera>().gameObject.AddComponent<UICamera>();
		Node(null, "WorldCamera").AddComponent<Camera>().gameObject.AddComponent<WeatherController>();
		FrameLoop.Tick(0.05f);

		XYPlayerDto player = new XYPlayerDto();
		player.id = "p1";
		player.wealth = new WealthNotify();
		player.expGrade = new com.obrevel.xy.modules.player.data.ExpGrade();
		player.lineupDto = new LineupDto();
		player.lineupDto.first = new List<LineupPetDto>();
		player.lineupDto.bench = new List<LineupPetDto>();
		PlayerModel.Instance.UpdateDto(player);
		// the main UI, put on the UI layer as the game does when it enters the world
		NGUITools.AddChild(LayerManager.Instance.getUILayer(), ResourcePoolManager.Instance.SpawnUIPrefab(AppManager.MAIN_UI) as GameObject);
		UIManager.Instance.Setup();
	}

	static ContingentDto Side(string playerId, string soldierId, int hp)
	{
		SoldierDto s = new SoldierDto();
		s.id = soldierId;
		s.name = soldierId;
		s.hp = s.maxHp = hp;
		s.pet = new Pet();
		s.pet.population = 1;
		s.pet.style = "12";
		ContingentDto c = new ContingentDto();
		c.playerId = playerId;
		c.first = new RoundSoldierDto();
		c.first.soldiers = new List<SoldierDto> { s };
		c.benchs = new List<RoundSoldierDto>();
		return c;
	}

	static ActionState Hit(string soldierId, int hp, bool dead = false)
	{
		ActionState hit = new ActionState();
		hit.id = soldierId;
		hit.hp = hp;
		hit.dead = dead;
		return hit;
	}

	static GameVideoRound Round(int count, string winId, params GameVideoTargetState[] states)
	{
		GameVideoGeneralAction action = new GameVideoGeneralAction();
		action.allTargetState = new List<GameVideoTargetState>(states);
		GameVideoRound round = new GameVideoRound();
		round.count = count;
		round.over = winId != null;
		round.winId = winId;
		round.actions = new List<GameVideoAction> { action };
		return round;
	}

	/// <summary>A wild-monster video: side A and B as given, playing the given rounds.</summary>
	static PveGameVideo Video(ContingentDto a, ContingentDto b, params GameVideoRound[] rounds)
	{
		PveGameVideo video = new PveGameVideo();
		video.id = "g1";
		video.npcMonster = new NpcMonster();
		video.AContingent = a;
		video.BContingent = b;
		video.proccess = new GameVideoProcess();
		video.proccess.gameVideoRounds = new List<GameVideoRound>(rounds);
		return video;
	}

	/// <summary>Plays the video as the wild monster's battle reply does and runs frames until the report is up.</summary>
	static BattleReportController PlayToReport(GameVideo video)
	{
		BattleManager.Instance.PlayBattle(video);
		for (int i = 0; i < 400; i++)
		{
			FrameLoop.Tick(0.05f);
			BattleReportController report = (BattleReportController)Object.FindObjectOfType(typeof(BattleReportController));
			if (report != null) return report;
		}
		return null;
	}

	/// <summary>Runs frames until the object at path shows.</summary>
	static GameObject Await(string path)
	{
		for (int i = 0; i < 400 && GameObject.Find("/" + path) == null; i++) FrameLoop.Tick(0.05f);
		return GameObject.Find("/" + path);
	}

	/// <summary>The report closes itself after its countdown and takes the battle down.</summary>
	static void RunToEnd()
	{
		for (int i = 0; i < 100; i++) FrameLoop.Tick(0.05f);
		Assert.False(BattleManager.IsBattlePlaying());
	}

	[Fact]
	public void TwoRoundVideoIsPlayedToTheResultItHolds()
	{
		GameScene();
		PveGameVideo video = Video(Side("p1", "a", 100), Side("npc", "b", 80),
			Round(1, null, Hit("b", -50)),
			Round(2, "p1", Hit("a", -20), Hit("b", -30, true)));
		PlayerGameReport mine = new PlayerGameReport();
		mine.playerDto = new ShortXYPlayerDto();
		mine.playerDto.id = "p1";
		mine.items = new List<ItemDto> { new ItemDto { itemId = 2, itemCount = 30 } };
		GameReport gameReport = new GameReport();
		gameReport.reports = new List<PlayerGameReport> { mine };
		video.proccess.gameVideoRounds[1].actions.Add(gameReport);

		BattleReportController report = PlayToReport(video);

		Assert.NotNull(report);
		Assert.Equal("BattleSuccess", report.resultSprite.spriteName);
		Assert.True(report.winView.activeSelf);
		Assert.Equal("+30", report.silverLabel.text);
		BattleController bc = BattleManager.Instance.GetBattleController();
		Assert.Equal(2, bc.battleRound);
		Assert.Equal(80, bc.GetMonsterFromSoldierID("a").monsterData.hp);
		Assert.Equal(0, bc.GetMonsterFromSoldierID("b").monsterData.hp);
		Assert.True(bc.GetMonsterFromSoldierID("b").IsDead());
		RunToEnd();
	}

	/// <summary>The outcome is the winner id against the player's own side, wherever the video lists it.</summary>
	[Theory]
	[InlineData(false, "npc", "BattleFailed")]
	[InlineData(true, "p1", "BattleSuccess")]
	public void ResultFollowsTheWinnerIdForThePlayersSide(bool playerListedSecond, string winId, string shown)
	{
		GameScene();
		ContingentDto mine = Side("p1", "a", 100);
		ContingentDto wild = Side("npc", "b", 80);
		PveGameVideo video = playerListedSecond ? Video(wild, mine, Round(1, winId, Hit("b", -80, true)))
			: Video(mine, wild, Round(1, winId, Hit("a", -100, true)));

		BattleReportController report = PlayToReport(video);

		Assert.Equal(shown, report.resultSprite.spriteName);
		Assert.Equal(MonsterController.MonsterSide.Player, BattleManager.Instance.GetBattleController().GetMonsterFromSoldierID("a").side);
		RunToEnd();
	}

	/// <summary>In an auto battle (no lineup kept for the switch) the switch window shows the role's lineup: its starter, and its bench on the bench row.</summary>
	[Fact]
	public void SwitchWindowOfAnAutoBattleShowsTheLineupsBench()
	{
		GameScene();
		PetDto starter = new PetDto { id = "a", name = "首发", pet = new Pet { population = 1 } };
		PetDto reserve = new PetDto { id = "c", name = "替补", pet = new Pet { population = 1 } };
		PetCageModel.Instance.addPet(new List<PetDto> { starter, reserve });
		PlayerModel.Instance.getLineupDto().first.Add(new LineupPetDto { petDto = starter, position = 0 });
		PlayerModel.Instance.getLineupDto().bench.Add(new LineupPetDto { petDto = reserve, position = 0 });
		PveGameVideo video = Video(Side("p1", "a", 100), Side("npc", "b", 80));
		video.auto = true;
		BattleManager.Instance.PlayBattle(video);
		FrameLoop.Tick(0.05f);

		UICamera.Click(Await("UILayer/BattleSceneUIPrefab(Clone)/Anchor-Right/InstructionPanel/ChangePetButton"));
		PetLineupCell[] first = Await("UILayer/BattleChangePrefab(Clone)/First").GetComponentsInChildren<PetLineupCell>();
		PetLineupCell[] bench = Await("UILayer/BattleChangePrefab(Clone)/Bench").GetComponentsInChildren<PetLineupCell>();
		Assert.Equal("首发", first[0].nameLabel.text);
		Assert.Equal("替补", bench[0].nameLabel.text);
	}
}

// Group B through the game as the start joins it: a new role walks up to the field monster of the main city and fights it.
public class BattlePlayTests : Play
{
	const string UI = "UILayer/BattleSceneUIPrefab(Clone)/";
	const int FIELD_MONSTER = 19001;

	static int Silver()
	{
		return PlayerModel.Instance.GetPlayer().wealth.silver;
	}

	/// <summary>The hero is sent to the field monster as a tap on it does; the battle comes up ready for commands.</summary>
	static BattleController MeetMonster()
	{
		MonsterUnit monster = (MonsterUnit)WorldManager.Instance.GetWorldView().GetNpcView().GetNpcUnit(FIELD_MONSTER);
		monster.Trigger();
		Until(() => BattleManager.Instance.GetBattleController() != null && BattleManager.Instance.GetBattleController().GetMonsters(MonsterController.MonsterSide.Enemy, true).Count > 0
			&& Find(UI + "Anchor-Right/InstructionPanel/BattleButton") != null);
		// the video starts a second after the field is set
		System.DateTime start = System.DateTime.UtcNow;
		Until(() => System.DateTime.UtcNow > start.AddSeconds(1.5));
		return BattleManager.Instance.GetBattleController();
	}

	/// <summary>A tap, and the frames until the next one (as the host's click runs them).</summary>
	static void Tap(string path)
	{
		Click(path);
		for (int i = 0; i < 5; i++) FrameLoop.Tick(1f / 30f);
	}

	/// <summary>A tap on the ground point (x, z), as the host's tap: the hero walks there and meets who stands there.</summary>
	static void Tap(float x, float z)
	{
		Input.mousePosition = LayerManager.Instance.getWorldCamera().WorldToScreenPoint(new Vector3(x, 0f, z));
		Input.SetMouseButton(0, true);
		FrameLoop.Tick(1f / 30f);
		Input.SetMouseButton(0, false);
	}

	/// <summary>Opens the map window's list of the players in the scene; the path of its first player's cell.</summary>
	static string ShowScenePlayers()
	{
		Click("UILayer/MainUI(Clone)/MainUIObject/TopRightAnchor/ScenesName");
		const string PLAYERS = "UILayer/MapAndScenesWin(Clone)/Win/PlayerPanel/";
		const string CELL = PLAYERS + "Players/Grid/ScenesPlayerCell(Clone)";
		Until(() => Find(PLAYERS + "ShowBtn") != null);
		Click(PLAYERS + "ShowBtn");
		Until(() => Find(CELL) != null);
		return CELL;
	}

	static string Field(MonsterController.MonsterSide side)
	{
		return "BattleLayer/BattleScene/BattleController/" + BattleManager.Instance.GetBattleController().GetMonsters(side, true)[0].name;
	}

	[Fact]
	public void FieldMonsterFightWithChosenSkillEndsInReportAndBackToCity()
	{
		EnterCity("b1", "战天");
		BattleController bc = MeetMonster();
		MonsterController wild = bc.GetMonsters(MonsterController.MonsterSide.Enemy, true)[0];
		Assert.Equal("山野狐", wild.monsterData.name);
		// the role's own lineup pet fights, as its soldier
		GameServer.PlayerState role = GameServer.GameServerStub.PlayerOnline("战天");
		com.obrevel.xy.modules.pet.dto.PetDto pet = role.pets.Find(d => d.id == role.firstLineup[0]);
		MonsterController mine = bc.GetMonsters(MonsterController.MonsterSide.Player, true)[0];
		Assert.Equal(pet.id, mine.GetSoldierID());
		Assert.Equal(pet.bpDto.maxHp, mine.monsterData.maxHp);
		Assert.NotNull(PlayerModel.Instance.GetLineupPetDto(pet.id));
		int silver = Silver();
		while (Find("UILayer/GameReportPrefab(Clone)") == null)
		{
			Tap(Field(MonsterController.MonsterSide.Player));
			Assert.NotEmpty(Text(UI + "Anchor-Left_Center/SkillPanel/Skill1/Label"));
			Tap(UI + "Anchor-Left_Center/SkillPanel/Skill1");
			int hp = wild.monsterData.hp;
			Tap(Field(MonsterController.MonsterSide.Enemy));
			Until(() => wild.monsterData.hp < hp || Find("UILayer/GameReportPrefab(Clone)") != null);
			Until(() => bc.battleState == BattleController.BattleSceneStat.BATTLE_READY || Find("UILayer/GameReportPrefab(Clone)") != null);
		}
		Assert.True(wild.IsDead());
		Until(() => Silver() > silver);
		Assert.Equal("+" + (Silver() - silver), Text("UILayer/GameReportPrefab(Clone)/WinView/SilverLabel"));
		// the win's pet exp went to the lineup pet: grade 1 needs 100, the fox gives 30
		Assert.Equal(30, pet.exp);
		Until(() => PetCageModel.Instance.GetPetDto(pet.id).exp == 30);
		Until(() => !BattleManager.IsBattlePlaying());
		Assert.NotNull(Find("UILayer/MainUI(Clone)/MainUIObject"));
		// back in the city, walking onto the merchant opens his dialogue
		Tap(36, 22);
		Until(() => Find("UILayer/NpcDialogue(Clone)/Dialogue/NameLabel") != null);
		Assert.Equal("杂货商人", Text("UILayer/NpcDialogue(Clone)/Dialogue/NameLabel"));
	}

	[Theory]
	[InlineData(80, 2, "查看妖灵图鉴")]
	[InlineData(470, 3, "【延维塔】功能开启!")]
	[InlineData(1370, 4, "使用【坐骑】功能")]
	[InlineData(5470, 6, "点击招募")]
	public void GradeReachedByTheFightsExpGuidesToItsFunctionBackInTheCity(int exp, int grade, string tip)
	{
		EnterCity("b11", "升阶者");
		// 30 short of the grade (80 of grade 1's 100, ...): the fox's 30 brings it during the fight, the main UI hidden
		Click("UILayer/MainUI(Clone)/MainUIObject/TopLeftAnchor/PlayerInfoPane/TestBtn");
		Until(() => Find("UILayer/TestModulePrefab(Clone)/Command") != null);
		Type("UILayer/TestModulePrefab(Clone)/Command", "#add_player_exp " + exp);
		Click("UILayer/TestModulePrefab(Clone)/SubmitBtn");
		Until(() => PlayerModel.Instance.GetPlayer().grade == grade - 1 && PlayerModel.Instance.GetPlayer().exp > 0);
		Click("UILayer/TestModulePrefab(Clone)/CloseBtn");
		// the guide of a grade passed in the city (the tower's at 3) points for its minute first
		const string TIP = "UILayer/MainUI(Clone)/GuideAnchor/GuideTipPrefab(Clone)/borderSprite/TipLabel";
		Until(() => Find(TIP) == null);
		BattleController bc = MeetMonster();
		MonsterController wild = bc.GetMonsters(MonsterController.MonsterSide.Enemy, true)[0];
		while (Find("UILayer/GameReportPrefab(Clone)") == null)
		{
			Tap(Field(MonsterController.MonsterSide.Player));
			Tap(UI + "Anchor-Left_Center/SkillPanel/Skill1");
			int hp = wild.monsterData.hp;
			Tap(Field(MonsterController.MonsterSide.Enemy));
			Until(() => wild.monsterData.hp < hp || Find("UILayer/GameReportPrefab(Clone)") != null);
			Until(() => bc.battleState == BattleController.BattleSceneStat.BATTLE_READY || Find("UILayer/GameReportPrefab(Clone)") != null);
		}
		// the grade-up is taken in full while the report shows: its effect waits for the city
		Until(() => PlayerModel.Instance.GetPlayer().grade == grade);
		Assert.True(BattleManager.IsBattlePlaying());
		Assert.True(PlayerUpgradeEffect.NeedEffect);
		Until(() => !BattleManager.IsBattlePlaying());
		// back in the city the grade's guide points the way to its function (the handbook, the tower, the mount, the draw)
		Until(() => Find(TIP) != null && Text(TIP) == tip);
	}

	[Fact]
	public void CatchTakesTheWildPetAndEndsTheBattle()
	{
		EnterCity("b2", "捕快");
		BattleController bc = MeetMonster();
		// the wild pet can't be commanded: a tap on it first picks nothing
		Tap(Field(MonsterController.MonsterSide.Enemy));
		Assert.Equal(BattleController.BattleSceneStat.BATTLE_READY, bc.battleState);

		Tap(UI + "Anchor-Right/InstructionPanel/CatchPetButton");
		// the caught pet is shown instead of the report, then the battle ends by itself
		PetGetController got = null;
		Until(() => (got = (PetGetController)Object.FindObjectOfType(typeof(PetGetController))) != null && got.NameLabel.text.Contains("山野狐"));
		Assert.Equal(BattleCommand.Command.BATTLE_WIN, bc.battleResult);
		// the caught pet joined the cage beside the starter
		Until(() => PetCageModel.Instance.GetPetCount(19001) == 1);
		Assert.Equal(2, GameServer.GameServerStub.PlayerOnline("捕快").pets.Count);
		Until(() => !BattleManager.IsBattlePlaying());
	}

	[Fact]
	public void PactShownInBattleIsSpentByACatchAndRefusesOneItCannotPay()
	{
		EnterCity("b8", "契印者");
		BattleController bc = MeetMonster();
		Until(() => Text(UI + "Anchor-Right/Pact/Label") == "100/100");
		GameServer.PlayerState me = GameServer.GameServerStub.PlayerOnline("契印者");
		me.pact = 5;
		Tap(UI + "Anchor-Right/InstructionPanel/CatchPetButton");
		Until(() => Find("UILayer/TipLabelPrefab(Clone)") != null && Text("UILayer/TipLabelPrefab(Clone)") == "契印力不足");
		Until(() => bc.battleState == BattleController.BattleSceneStat.BATTLE_READY);
		me.pact = 100;
		Tap(UI + "Anchor-Right/InstructionPanel/CatchPetButton");
		Until(() => PlayerModel.Instance.GetWealth().pact == 90);
		Assert.Equal(90, me.pact);
		Until(() => !BattleManager.IsBattlePlaying());
	}

	[Fact]
	public void FleeEndsTheBattleWithoutReport()
	{
		EnterCity("b3", "逃者");
		MeetMonster();
		Tap(UI + "Anchor-Right/InstructionPanel/EscapeButton");
		Until(() => !BattleManager.IsBattlePlaying());
		Assert.Null(Find("UILayer/GameReportPrefab(Clone)"));
		Assert.NotNull(Find("UILayer/MainUI(Clone)/MainUIObject"));
	}

	[Fact]
	public void LostBattleOffersReviveInPlaceAndAtTheRelivePoint()
	{
		EnterCity("b9", "阵亡者");
		cn.gecko.broadcast.ServiceRequestAction.requestServer(com.obrevel.xy.services.GmService.execute("#add_gold 10"));
		Until(() => PlayerModel.Instance.GetWealth().gold == 10);
		// a slow pet of 1 hp falls to the fox's first blow
		GameServer.PlayerState me = GameServer.GameServerStub.PlayerOnline("阵亡者");
		com.obrevel.xy.modules.pet.dto.PetDto pet = me.pets.Find(d => d.id == me.firstLineup[0]);
		pet.bpDto.maxHp = 1;
		pet.bpDto.actionSpeed = 0;
		BattleController bc = MeetMonster();
		Tap(UI + "Anchor-Right/InstructionPanel/BattleButton");
		const string FAIL = "UILayer/GameReportPrefab(Clone)/FailAndDrawView/";
		Until(() => Find(FAIL + "ChungeButton") != null);
		Assert.Equal(BattleCommand.Command.BATTLE_LOST, bc.battleResult);
		Assert.NotNull(Find(FAIL + "ResurrectionButton"));

		// the gold gone meanwhile, the revive in place (the revive stone's price) is refused: the role stands up at the
		// relive point, away from the fox it fell to
		me.gold = 0;
		Click(FAIL + "ChungeButton");
		Until(() => TipShown("原地复活失败 元宝不足"));
		Until(() => !BattleManager.IsBattlePlaying() && Find("UILayer/GameReportPrefab(Clone)") == null);
		Until(() => Text("UILayer/MainUI(Clone)/MainUIObject/TopRightAnchor/PositionLabel") == "x:32 y:18");
	}

	[Fact]
	public void AiChosenForThePetFightsTheRound()
	{
		EnterCity("b4", "谋士");
		BattleController bc = MeetMonster();
		MonsterController wild = bc.GetMonsters(MonsterController.MonsterSide.Enemy, true)[0];
		Tap(Field(MonsterController.MonsterSide.Player));
		Tap(UI + "Anchor-Left_Center/AIToggle");
		Assert.Equal("猛攻", Text(UI + "Anchor-Left_Center/AIPanel/AIButton(Clone)/Label"));
		Tap(UI + "Anchor-Left_Center/AIPanel/AIButton(Clone)");
		Assert.Null(Find(UI + "Anchor-Left_Center/AIPanel/AIButton(Clone)"));
		int hp = wild.monsterData.hp;
		Tap(UI + "Anchor-Right/InstructionPanel/BattleButton");
		Until(() => wild.monsterData.hp < hp && (bc.battleState == BattleController.BattleSceneStat.BATTLE_READY || Find("UILayer/GameReportPrefab(Clone)") != null));
		if (Find("UILayer/GameReportPrefab(Clone)") == null) Tap(UI + "Anchor-Right/InstructionPanel/EscapeButton");
		Until(() => !BattleManager.IsBattlePlaying());
	}
	[Fact]
	public void SwitchBringsTheBenchPetOntoTheFieldAndItsWinPaysIt()
	{
		EnterCity("b5", "换将");
		// a drawn pet, put on the bench through the lineup the pet tab sends
		cn.gecko.broadcast.ServiceRequestAction.requestServer(com.obrevel.xy.services.PetDrawService.call(1));
		Until(() => PetCageModel.Instance.GetPetsCount() == 2 && PlayerModel.Instance.getLineupDto().first.Count == 1);
		string starter = PlayerModel.Instance.getLineupDto().first[0].petDto.id;
		com.obrevel.xy.modules.pet.dto.PetDto drawn = PetCageModel.Instance.getPets().Find(d => d.id != starter);
		string drawnId = drawn.id;
		cn.gecko.broadcast.ServiceRequestAction.requestServer(com.obrevel.xy.services.PetService.lineupUpdate(starter + "::," + drawnId + "::"));
		Until(() => PlayerModel.Instance.getLineupDto().bench.Count == 1);

		BattleController bc = MeetMonster();
		Assert.True(bc.GetMonsterFromSoldierID(drawnId).isBench);
		Tap(UI + "Anchor-Right/InstructionPanel/ChangePetButton");
		const string CHANGE = "UILayer/BattleChangePrefab(Clone)/";
		Until(() => Find(CHANGE + "Bench") != null);
		PetLineupCell[] first = Find(CHANGE + "First").GetComponentsInChildren<PetLineupCell>();
		PetLineupCell[] bench = Find(CHANGE + "Bench").GetComponentsInChildren<PetLineupCell>();
		Assert.Equal(drawn.name, bench[0].nameLabel.text);
		UICamera.Click(bench[0].gameObject);
		UICamera.Click(first[0].gameObject);
		Assert.Equal(drawn.name, first[0].nameLabel.text);
		Tap(CHANGE + "ChangeSiteButton");
		Until(() => Find(CHANGE + "Bench") == null && bc.battleState == BattleController.BattleSceneStat.ON_PET_SWITCH);

		// the round starts with the switch: the drawn pet comes out, the starter goes to the bench
		Tap(UI + "Anchor-Right/InstructionPanel/BattleButton");
		Until(() => !bc.GetMonsterFromSoldierID(drawnId).isBench && bc.GetMonsterFromSoldierID(starter).isBench);
		// fought out, the win's pet exp goes to the pet that fought, not to the starter on the bench
		while (Find("UILayer/GameReportPrefab(Clone)") == null)
		{
			Until(() => bc.battleState == BattleController.BattleSceneStat.BATTLE_READY || Find("UILayer/GameReportPrefab(Clone)") != null);
			if (Find("UILayer/GameReportPrefab(Clone)") == null) Tap(UI + "Anchor-Right/InstructionPanel/BattleButton");
		}
		GameServer.PlayerState role = GameServer.GameServerStub.PlayerOnline("换将");
		Assert.Equal(30, role.pets.Find(d => d.id == drawnId).exp);
		Assert.Equal(0, role.pets.Find(d => d.id == starter).exp);
		Until(() => !BattleManager.IsBattlePlaying());
	}
	[Fact]
	public void InvitationAcceptedFromItsIconFightsTheInviterToThePvpReport()
	{
		EnterCity("b6", "应战者");
		using (OtherClient other = new OtherClient())
		{
			other.MakeRole("b6x", "挑战者");
			GameServer.PlayerState inviter = null;
			Until(() => (inviter = GameServer.GameServerStub.PlayerOnline("挑战者")) != null);
			string me = PlayerModel.Instance.GetPlayerId();
			string refused = null;
			cn.gecko.broadcast.ServiceRequestAction.requestServer(com.obrevel.xy.services.PvpService.invite(me), string.Empty, null, e => refused = e.message);
			Until(() => refused == "没有这个玩家");
			other.Send("/pvp/invite", me);

			// the invitation's icon, then its confirm window: accepted
			const string ICON = "UILayer/MainUI(Clone)/GuideUIAnchor/GuideLearnButton(Clone)";
			Until(() => Find(ICON) != null);
			Click(ICON);
			Until(() => Find("UILayer/ConfirmWindow(Clone)/OkButton") != null);
			Click("UILayer/ConfirmWindow(Clone)/OkButton");
			Until(() => inviter.pvpAcceptedBy.Contains(me));

			// the inviter starts the fight: the video comes to this side too, the inviter's lineup pet as the enemy
			other.Send("/pvp/pvp", me);
			Until(() => BattleManager.Instance.GetBattleController() != null && BattleManager.Instance.GetBattleController().GetMonsters(MonsterController.MonsterSide.Enemy, true).Count > 0
				&& Find(UI + "Anchor-Right/InstructionPanel/BattleButton") != null);
			BattleController bc = BattleManager.Instance.GetBattleController();
			Assert.Equal(inviter.firstLineup[0], bc.GetMonsters(MonsterController.MonsterSide.Enemy, true)[0].GetSoldierID());
			System.DateTime start = System.DateTime.UtcNow;
			Until(() => System.DateTime.UtcNow > start.AddSeconds(1.5));

			// each round is played once both sides have started it
			const string REPORT = "UILayer/PvPGameReportPrefab(Clone)/";
			while (Find(REPORT + "Self/NameLabel") == null)
			{
				int round = bc.battleRound;
				string gameId = inviter.battle != null ? inviter.battle.id : null;
				Tap(UI + "Anchor-Right/InstructionPanel/BattleButton");
				if (gameId != null) other.Send("/pvp/start", gameId);
				Until(() => (bc.battleRound > round && bc.battleState == BattleController.BattleSceneStat.BATTLE_READY) || Find(REPORT + "Self/NameLabel") != null);
			}
			Assert.Equal("应战者", Text(REPORT + "Self/NameLabel"));
			Assert.Equal("挑战者", Text(REPORT + "Enemy/NameLabel"));
			Assert.Null(inviter.battle);
			Click(REPORT + "CloseBtn");
			Until(() => !BattleManager.IsBattlePlaying());
		}
		// the inviter's leaving is told to this side while it is still on line
		Until(() => GameServer.GameServerStub.PlayerOnline("挑战者") == null);
	}

	[Fact]
	public void InviterWaitsInTheTimerWindowAndCancelsTheInvitation()
	{
		EnterCity("b11", "邀请者");
		using (OtherClient other = new OtherClient())
		{
			other.MakeRole("b11x", "被邀者");
			other.Send("/scene/transmit", 1001);
			GameServer.PlayerState invitee = null;
			Until(() => (invitee = GameServer.GameServerStub.PlayerOnline("被邀者")) != null);
			// the map window's list of the players in the scene: the other role's sparring button
			string CELL = ShowScenePlayers();
			Click(CELL);
			Click(CELL + "/PlayerControlPanel/ItemTable/4_Pvp");

			// the inviter waits in the timer window while the invitation stands
			const string TIMER = "UILayer/TimerWindow(Clone)/";
			Until(() => Find(TIMER + "CancelButton") != null && invitee.pvpInvitedBy.ContainsKey(PlayerModel.Instance.GetPlayerId()));
			Assert.Equal("正在对被邀者发起切磋请求", Text(TIMER + "InfoLabel"));
			Assert.Equal("取消", Text(TIMER + "CancelButton/Label"));
			Until(() => Text(TIMER + "TimeLabel") == "29");
			Click(TIMER + "CancelButton");
			Until(() => Find("UILayer/TimerWindow(Clone)") == null && invitee.pvpInvitedBy.Count == 0);
		}
		Until(() => GameServer.GameServerStub.PlayerOnline("被邀者") == null);
	}

	[Fact]
	public void WatchingAnotherRolesBattleShowsItUntilLeft()
	{
		EnterCity("b7", "观战者");
		using (OtherClient other = new OtherClient())
		{
			other.MakeRole("b7x", "战斗者");
			other.Send("/scene/transmit", 1001);
			GameServer.PlayerState fighter = null;
			Until(() => (fighter = GameServer.GameServerStub.PlayerOnline("战斗者")) != null);
			// the map window's list of the players in the scene: watching one who is not fighting is refused
			string CELL = ShowScenePlayers();
			Assert.Equal("战斗者 Lv1", Text(CELL + "/NameTable/NameLabel"));
			Click(CELL);
			Click(CELL + "/PlayerControlPanel/ItemTable/6_watch");
			Until(() => TipShown("对方不在战斗中"));

			// the other role meets the field monster: its battle is watched
			other.Send("/pve/ready", FIELD_MONSTER);
			Until(() => fighter.battle != null);
			Click(CELL);
			Click(CELL + "/PlayerControlPanel/ItemTable/6_watch");
			Until(() => BattleManager.Instance.GetBattleController() != null && BattleManager.Instance.GetBattleController().GetMonsters(MonsterController.MonsterSide.Enemy, true).Count > 0);
			Assert.True(BattleManager.Instance.isWatchMode());
			Assert.Equal("山野狐", BattleManager.Instance.GetBattleController().GetMonsters(MonsterController.MonsterSide.Enemy, true)[0].monsterData.name);
			Assert.Contains(PlayerModel.Instance.GetPlayerId(), fighter.battle.watchers);

			// the watcher's panel holds the button that stops watching
			Until(() => Find(UI + "Anchor-Right/WatchEndButton") != null);
			Click(UI + "Anchor-Right/WatchEndButton");
			Until(() => !BattleManager.IsBattlePlaying());
			Assert.Empty(fighter.battle.watchers);
		}
		Until(() => GameServer.GameServerStub.PlayerOnline("战斗者") == null);
	}
}
