using UnityEngine;
using Xunit;

// Group V through the game as the start joins it: the arena against another role the server stand-in holds.
public class VersusTests : Play
{
	const string MAIN = "UILayer/MainUI(Clone)/MainUIObject/";
	const string ARENA = "UILayer/ChallengePrefab(Clone)/ChallengeContentPane/";
	const string BATTLE = "UILayer/BattleSceneUIPrefab(Clone)/";

	/// <summary>A tap, and the frames until the next one (as the host's click runs them).</summary>
	static void Tap(string path)
	{
		Click(path);
		for (int i = 0; i < 5; i++) FrameLoop.Tick(1f / 30f);
	}

	/// <summary>The frames a user waits while the menu finishes opening (its tabs start and settle).</summary>
	static void Settle()
	{
		System.DateTime start = System.DateTime.UtcNow;
		Until(() => System.DateTime.UtcNow > start.AddSeconds(0.5));
	}

	/// <summary>The arena from the main UI's cave button and the cave's arena entry.</summary>
	static void OpenArena()
	{
		Until(() => !UIManager.UILOCK);
		Tap(MAIN + "BottomLeftAnchor/MainBtn/ActivityGroup/Dongfu");
		Until(() => Find("UILayer/NewMainModulePrefab(Clone)/TabViewContainer/ContentLocator/DongfuContainer(Clone)/dyc_button") != null);
		Settle();
		Until(() => ChallengeUIInfoModel.Instance.GetChallengeDto() != null);
		Tap("UILayer/NewMainModulePrefab(Clone)/TabViewContainer/ContentLocator/DongfuContainer(Clone)/dyc_button");
		Until(() => Find(ARENA + "CountLabel") != null && Text(ARENA + "CountLabel").Contains("/"));
	}

	/// <summary>The arena cell showing that name.</summary>
	static string Cell(string nickname)
	{
		for (int i = 1; i <= 5; i++)
			if (Text(ARENA + "EnemyGroup/ChallengeCell_" + i + "/NameLabel") == nickname) return ARENA + "EnemyGroup/ChallengeCell_" + i;
		return null;
	}

	static string Field(MonsterController.MonsterSide side)
	{
		return "BattleLayer/BattleScene/BattleController/" + BattleManager.Instance.GetBattleController().GetMonsters(side, true)[0].name;
	}

	// The arena lists the other role above the new one; a challenge of it is fought round by round to the PvP
	// report (one's own cell is refused); the server counts the challenge, keeps the record and gives the winner the better rank.
	[Fact]
	public void ArenaChallengeIsFoughtToTheReport()
	{
		StartClient();
		using (OtherClient other = new OtherClient())
		{
			other.Send("/player/newLogin", "v1other", "127.0.0.1");
			other.Send("/player/alter", "擂主甲", 1, 1, 0);
			other.Send("/pet/enterCage");
			Until(() => GameServer.GameServerStub.PlayerOnline("擂主甲") != null);
			LogIn("v1user");
			Assert.True(TryName("挑战乙"));
			PickPetAndEnter();
			OpenArena();
			GameServer.PlayerState me = GameServer.GameServerStub.PlayerOnline("挑战乙");
			GameServer.PlayerState them = GameServer.GameServerStub.PlayerOnline("擂主甲");
			Assert.True(them.challengeRank < me.challengeRank);
			Assert.Contains("5/5", Text(ARENA + "CountLabel"));
			string cell = Cell("擂主甲");
			Assert.NotNull(cell);
			// one's own cell is refused
			Tap(Cell("挑战乙"));
			Until(() => TipShown("不可以挑战自己"));
			Assert.Equal(0, me.challengeUsed);

			Tap(cell);
			Until(() => BattleManager.Instance.GetBattleController() != null && BattleManager.Instance.GetBattleController().GetMonsters(MonsterController.MonsterSide.Enemy, true).Count > 0
				&& Find(BATTLE + "Anchor-Right/InstructionPanel/BattleButton") != null);
			System.DateTime start = System.DateTime.UtcNow;
			Until(() => System.DateTime.UtcNow > start.AddSeconds(1.5));
			Assert.Equal(1, me.challengeUsed);
			BattleController bc = BattleManager.Instance.GetBattleController();
			while (Find("UILayer/PvPGameReportPrefab(Clone)") == null)
			{
				Tap(Field(MonsterController.MonsterSide.Player));
				Tap(BATTLE + "Anchor-Left_Center/SkillPanel/Skill1");
				Tap(Field(MonsterController.MonsterSide.Enemy));
				Until(() => bc.battleState == BattleController.BattleSceneStat.BATTLE_READY || Find("UILayer/PvPGameReportPrefab(Clone)") != null);
			}
			Assert.Equal("擂主甲", Text("UILayer/PvPGameReportPrefab(Clone)/Enemy/NameLabel"));
			Assert.Single(me.challengeRecords);
			Assert.Single(them.challengeRecords);
			bool won = me.challengeRecords[0].result == com.obrevel.xy.modules.challenge.dto.ChallengeRecordDto.ChallengeResult_Win;
			Assert.Equal(won ? "win" : "final", Find("UILayer/PvPGameReportPrefab(Clone)/Self/ResultSprite").GetComponent<UISprite>().spriteName);
			Assert.Equal(won, me.challengeRank < them.challengeRank);
			Tap("UILayer/PvPGameReportPrefab(Clone)/CloseBtn");
			Until(() => !BattleManager.IsBattlePlaying());
		}
		// the other role's leaving is told before the session ends
		Until(() => GameServer.GameServerStub.PlayerOnline("擂主甲") == null);
	}

	const string CROSS = "UILayer/InterServicePvPPrefab(Clone)/CrossPvpPanel/";

	/// <summary>Plays the battle on screen, the first skill on the first enemy each round, until the PvP report shows.</summary>
	static void FightToReport()
	{
		Until(() => BattleManager.Instance.GetBattleController() != null && BattleManager.Instance.GetBattleController().GetMonsters(MonsterController.MonsterSide.Enemy, true).Count > 0
			&& Find(BATTLE + "Anchor-Right/InstructionPanel/BattleButton") != null);
		System.DateTime start = System.DateTime.UtcNow;
		Until(() => System.DateTime.UtcNow > start.AddSeconds(1.5));
		BattleController bc = BattleManager.Instance.GetBattleController();
		while (Find("UILayer/PvPGameReportPrefab(Clone)") == null)
		{
			Tap(Field(MonsterController.MonsterSide.Player));
			Tap(BATTLE + "Anchor-Left_Center/SkillPanel/Skill1");
			Tap(Field(MonsterController.MonsterSide.Enemy));
			Until(() => bc.battleState == BattleController.BattleSceneStat.BATTLE_READY || Find("UILayer/PvPGameReportPrefab(Clone)") != null);
		}
	}

	// The cave's cross-server entry opens the lobby with the role's score; signing up queues the role (the lobby
	// can't be closed while it waits) and signing up again leaves the queue; with another role waiting, a sign-up
	// matches the two: the ready screen shows both, counts down and the battle is fought to its report and score,
	// which the ranking shows.
	[Fact]
	public void CrossServerQueueMatchesTwoRolesAndScoresTheFight()
	{
		StartClient();
		using (OtherClient other = new OtherClient())
		{
			other.Send("/player/newLogin", "v2other", "127.0.0.1");
			other.Send("/player/alter", "跨服丁", 1, 1, 0);
			other.Send("/pet/enterCage");
			Until(() => GameServer.GameServerStub.PlayerOnline("跨服丁") != null);
			LogIn("v2user");
			Assert.True(TryName("跨服戊"));
			PickPetAndEnter();
			OpenCross();
			Assert.Equal("0", Text(CROSS + "ScoreLabel"));
			Assert.Equal("一阶云梯", Text(CROSS + "StairLabel"));
			GameServer.PlayerState me = GameServer.GameServerStub.PlayerOnline("跨服戊");

			Tap(CROSS + "SignupBtn");
			Until(() => me.crossQueued && Text(CROSS + "TimeLabel").StartsWith("匹配中"));
			Tap(CROSS + "CloseBtn");
			Until(() => TipShown("需要取消匹配才能关闭界面"));
			Tap(CROSS + "SignupBtn");
			Until(() => !me.crossQueued && Text(CROSS + "TimeLabel") == "");

			other.Send("/cross/signup");
			Until(() => GameServer.GameServerStub.PlayerOnline("跨服丁").crossQueued);
			Tap(CROSS + "SignupBtn");
			Until(() => Find("UILayer/CrossGameReadyPrefab(Clone)/Enemy/NameLabel") != null);
			Assert.Equal("跨服丁", Text("UILayer/CrossGameReadyPrefab(Clone)/Enemy/NameLabel"));
			Assert.Equal("跨服戊", Text("UILayer/CrossGameReadyPrefab(Clone)/Self/NameLabel"));
			FightToReport();
			Assert.Equal(1, me.crossJoinCount);
			Assert.Equal(me.crossScore > 0, Find("UILayer/PvPGameReportPrefab(Clone)/Self/ResultSprite").GetComponent<UISprite>().spriteName == "win");
			Tap("UILayer/PvPGameReportPrefab(Clone)/CloseBtn");
			Until(() => !BattleManager.IsBattlePlaying());

			// the ranking lists the role that fought with its score
			OpenCross();
			Tap(CROSS + "RankingBtn");
			Until(() => Find("UILayer/InterServicePvPPrefab(Clone)/RankingPanel/RankingGroup") != null
				&& Find("UILayer/InterServicePvPPrefab(Clone)/RankingPanel/RankingGroup").transform.GetChild(0).gameObject.activeSelf);
			CrossPvPRinkingCell first = Find("UILayer/InterServicePvPPrefab(Clone)/RankingPanel/RankingGroup").transform.GetChild(0).GetComponent<CrossPvPRinkingCell>();
			Assert.Contains("跨服戊", first.nameLbl.text);
			Assert.Contains(me.crossScore.ToString(), first.scoreLbl.text);
		}
		Until(() => GameServer.GameServerStub.PlayerOnline("跨服丁") == null);
	}

	static void OpenCross()
	{
		Until(() => !UIManager.UILOCK && Find(MAIN + "BottomLeftAnchor/MainBtn/ActivityGroup/Dongfu") != null);
		Tap(MAIN + "BottomLeftAnchor/MainBtn/ActivityGroup/Dongfu");
		Until(() => Find("UILayer/NewMainModulePrefab(Clone)/TabViewContainer/ContentLocator/DongfuContainer(Clone)/bxw_button") != null);
		Settle();
		Tap("UILayer/NewMainModulePrefab(Clone)/TabViewContainer/ContentLocator/DongfuContainer(Clone)/bxw_button");
		Until(() => Find(CROSS + "ScoreLabel") != null);
	}

	/// <summary>The object the guide's pointer points at, or null.</summary>
	static GameObject Pointed()
	{
		if (!PointToGameObject.Instance.HasPointTo()) return null;
		return typeof(PointToGameObject).GetField("_pointToObject", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(PointToGameObject.Instance) as GameObject;
	}

	// Guide of group V: a challenge invitation (a notify from the server) starts the arena guide: it points at the
	// head, then the cave tab, then the cave's arena entry, and in the arena at the first opponent.
	[Fact]
	public void ChallengeInvitationGuidesToTheArena()
	{
		EnterCity("v6user", "受邀己");
		Until(() => !UIManager.UILOCK);
		com.obrevel.xy.modules.challenge.dto.ChallengeInviteNotify invite = new com.obrevel.xy.modules.challenge.dto.ChallengeInviteNotify();
		invite.inviter = new com.obrevel.xy.modules.player.dto.ShortXYPlayerDto { id = "0", nickname = "邀战者" };
		invite.remainTime = 30;
		GameServer.GameServerStub.PushTo(GameServer.GameServerStub.PlayerOnline("受邀己").id, invite);
		Until(() => Pointed() == Find(MAIN + "TopLeftAnchor/PlayerInfoPane/HeadSprite"));
		Tap(MAIN + "TopLeftAnchor/PlayerInfoPane/HeadSprite");
		// the head opens the main menu; the guide goes on at its cave tab (or at once in the cave, when the menu opens there)
		const string CAVE = "UILayer/NewMainModulePrefab(Clone)/TabViewContainer/TabBarGroup/Dongfu";
		const string DYC = "UILayer/NewMainModulePrefab(Clone)/TabViewContainer/ContentLocator/DongfuContainer(Clone)/dyc_button";
		Until(() => Pointed() != null && (Pointed() == Find(CAVE) || Pointed() == Find(DYC)));
		if (Pointed() == Find(CAVE)) Tap(CAVE);
		Until(() => Pointed() != null && Pointed() == Find(DYC));
		Until(() => ChallengeUIInfoModel.Instance.GetChallengeDto() != null);
		Tap(DYC);
		Until(() => Pointed() != null && Pointed() == Find(ARENA + "EnemyGroup/ChallengeCell_1"));
	}

	const string TEST = "UILayer/TestModulePrefab(Clone)/";

	/// <summary>Sends a GM command from the test window (opened from the main UI) and closes it.</summary>
	static void Gm(string command)
	{
		Until(() => Find(MAIN + "TopLeftAnchor/PlayerInfoPane/TestBtn") != null);
		Tap(MAIN + "TopLeftAnchor/PlayerInfoPane/TestBtn");
		Until(() => Find(TEST + "Command") != null);
		Find(TEST + "Command").GetComponent<UIInput>().text = string.Empty;
		Type(TEST + "Command", command);
		Tap(TEST + "SubmitBtn");
		Tap(TEST + "CloseBtn");
		Until(() => Find(TEST + "Command") == null);
	}

	const string DIALOGUE = "UILayer/NpcDialogue(Clone)/Dialogue/";
	const string ESCORT = "UILayer/EscortInfoPanel(Clone)/";

	/// <summary>A tap (button down one frame, up the next) where the world camera shows the ground point (x, z).</summary>
	static void TapGround(float x, float z)
	{
		Input.mousePosition = LayerManager.Instance.getWorldCamera().WorldToScreenPoint(new Vector3(x, 0f, z));
		Input.SetMouseButton(0, true);
		FrameLoop.Tick(1f / 30f);
		Input.SetMouseButton(0, false);
		FrameLoop.Tick(1f / 30f);
	}

	/// <summary>The open NPC dialogue's function button of that name, once it shows.</summary>
	static string Function(string name)
	{
		string found = null;
		Until(() =>
		{
			GameObject anchor = Find(DIALOGUE + "FunctionCellAnchor");
			if (anchor == null) return false;
			foreach (Transform cell in anchor.transform)
				if (cell.gameObject.activeInHierarchy && cell.GetComponentInChildren<UILabel>().text == name) found = DIALOGUE + "FunctionCellAnchor/" + cell.name + "/Button";
			return found != null;
		});
		return found;
	}

	/// <summary>The escort head's escort function, from a tap on him.</summary>
	static void OpenEscort()
	{
		TapGround(40f, 18f);
		Tap(Function("押镖"));
		Until(() => Find(ESCORT + "LabelPanel/GoodLabel") != null && Text(ESCORT + "LabelPanel/GoodLabel") != "");
	}

	static bool Escorting()
	{
		return PlayerModel.Instance.GetPlayer().buffs.Exists(b => b.buffId == 1001);
	}

	// The escort head's escort function opens the cargo panel (the first cargo, its rewards after the role's grade);
	// a refresh for gold gives the next cargo or a better chance of it; setting off without the stamina is refused; with it the role carries the escort buff and is walked to the escort's
	// end NPC, whose hand-in function ends the run with its silver.
	[Fact]
	public void EscortSetsOffAndIsHandedInForItsReward()
	{
		EnterCity("v3user", "问途丙");
		Until(() => !UIManager.UILOCK);
		Gm("#add_gold 10");
		Until(() => PlayerModel.Instance.GetPlayer().wealth.gold == 10);
		OpenEscort();
		Assert.Equal("110", Text(ESCORT + "LabelPanel/MoneyLabel"));
		Tap(ESCORT + "BtnPanel/BeginBtn");
		Until(() => TipShown("体力不足"));
		GameServer.PlayerState me = GameServer.GameServerStub.PlayerOnline("问途丙");
		Assert.Equal(0, me.escortUsed);

		// a refresh for gold: the next cargo, or a better chance of it
		Tap(ESCORT + "BtnPanel/GoldCheckbox");
		Tap(ESCORT + "BtnPanel/RefreshBtn");
		Until(() => me.gold == 0 && (Text(ESCORT + "LabelPanel/GoodLabel") == "木材" || Text(ESCORT + "LabelPanel/ProbabilityLabel").Contains("+")));
		Assert.True(me.escortToolId == 2 || me.escortFailAddRate == 10);
		string reward = Text(ESCORT + "LabelPanel/MoneyLabel");
		Tap(ESCORT + "CloseBtn");

		Gm("#add_point 20");
		Until(() => me.point == 20);
		OpenEscort();
		Tap(ESCORT + "BtnPanel/BeginBtn");
		Until(() => Escorting() && Find(ESCORT + "LabelPanel") == null);
		Assert.Equal(10, me.point);
		Assert.Equal(1, me.escortUsed);
		int silver = PlayerModel.Instance.GetPlayer().wealth.silver;
		Tap(Function("交镖"));
		Until(() => !Escorting() && PlayerModel.Instance.GetPlayer().wealth.silver == silver + int.Parse(reward));
		Assert.False(me.escortUntil > System.DateTime.Now);
	}

	const string FIELD = "UILayer/MainUI(Clone)/MainUIObject/TopRightCopyAnchor/TopRightGuildBattle/";
	const string SEATS = "UILayer/GuildBattleResourceCollectOptPanel(Clone)/";

	/// <summary>A role that has founded a guild (past the create grade, with its silver), from the server's guild steward.</summary>
	static void FoundGuild(string name)
	{
		Gm("#add_player_exp 200000");
		Gm("#add_silver 20000");
		Until(() => PlayerModel.Instance.GetPlayer().grade >= 10 && PlayerModel.Instance.GetWealth().silver >= 10000);
		TapGround(28f, 22f);
		Tap(Function("帮会"));
		Until(() => Find("UILayer/GuildCreateModulePrefab(Clone)/NameInput") != null);
		Type("UILayer/GuildCreateModulePrefab(Clone)/NameInput", name);
		Tap("UILayer/GuildCreateModulePrefab(Clone)/CreateBtn");
		Until(() => PlayerModel.Instance.hasGuild());
	}

	/// <summary>The main UI's guild battle button (put up by the coming battle) takes the role into the field; once the
	/// battle runs, a tap on the resource point at (x, z) opens its seats.</summary>
	static void EnterFieldAndOpenPoint(float x, float z)
	{
		Until(() => Find(FIELD + "ExpireLabel") != null && (int)BattleModel("state") == 2);
		Until(() => !UIManager.UILOCK);
		TapGround(x, z);
		Until(() => Find(SEATS + "Btn0") != null);
	}

	// The main UI's guild battle button refuses a role without a guild; a guild's member enters the field, whose right
	// panel shows the battle's time and players; a resource point's free seat starts collecting (the quit-collecting button
	// shows), each collection adds to the guild's resource and the role's contribution until the point runs dry; the right
	// panel's ranks show the guild and the role.
	[Fact]
	public void GuildBattleFieldIsEnteredAndAResourceCollected()
	{
		EnterCity("v4user", "帮战丁");
		Until(() => Find(MAIN + "TopRightAnchor/ActivityGroup/0_GuildBattleBtn") != null);
		Tap(MAIN + "TopRightAnchor/ActivityGroup/0_GuildBattleBtn");
		Until(() => TipShown("您还没有加入帮会"));
		FoundGuild("天地会");
		Tap(MAIN + "TopRightAnchor/ActivityGroup/0_GuildBattleBtn");
		Until(() => Find(FIELD + "NumberLabel") != null);
		Assert.Equal("帮会战场", Text(MAIN + "TopRightAnchor/ScenesName"));
		Assert.Equal("参加人数:1", Text(FIELD + "NumberLabel"));
		GameServer.PlayerState me = GameServer.GameServerStub.PlayerOnline("帮战丁");
		Assert.Equal(2651, me.sceneId);

		EnterFieldAndOpenPoint(8f, 10f);
		Assert.Equal("CollectionBtn", Find(SEATS + "Btn0").GetComponent<UISprite>().spriteName);
		Tap(SEATS + "Btn0");
		Until(() => TipShown("开始采集秋明石！") && Find(FIELD + "ActionBtn") != null);
		Assert.Equal("退出采集", Text(FIELD + "ActionBtn/Label"));
		Until(() => TipShown("秋明石+10，帮贡+5"));
		Until(() => TipShown("当前采集点的秋明石已经枯竭！"));
		Assert.Null(Find(FIELD + "ActionBtn"));

		Tap(FIELD + "RankBtn");
		Until(() => Find("UILayer/GuildBattleRankPanel(Clone)/GuildRank/Grid/GuildBattleRankCell(Clone)/ResLabel") != null);
		Assert.Equal("[FFC939]天地会[-]", Text("UILayer/GuildBattleRankPanel(Clone)/GuildRank/Grid/GuildBattleRankCell(Clone)/NameLabel"));
		Assert.Equal("[FFC939]30[-]", Text("UILayer/GuildBattleRankPanel(Clone)/GuildRank/Grid/GuildBattleRankCell(Clone)/ResLabel"));
		Tap("UILayer/GuildBattleRankPanel(Clone)/PlayerTab");
		Until(() => Find("UILayer/GuildBattleRankPanel(Clone)/PlayerRank/MyRankCell/NameLabel") != null && Text("UILayer/GuildBattleRankPanel(Clone)/PlayerRank/MyRankCell/NameLabel") != "");
		Assert.Equal("[FFC939]帮战丁[-]", Text("UILayer/GuildBattleRankPanel(Clone)/PlayerRank/MyRankCell/NameLabel"));
		Tap("UILayer/GuildBattleRankPanel(Clone)/CloseBtn");

		Tap(FIELD + "LeaveBtn");
		Until(() => Find("UILayer/ConfirmWindow(Clone)/OkButton") != null);
		Tap("UILayer/ConfirmWindow(Clone)/OkButton");
		Until(() => Text(MAIN + "TopRightAnchor/ScenesName") == "主城" && Find(FIELD + "NumberLabel") == null);
		Assert.Equal(1001, me.sceneId);
	}

	// The battle's end: when the field's points are all collected the battle ends: the guild's collected resource goes
	// into its assets, the main UI's battle button gives way to the ranks button, whose ranks show the money; the battle is
	// cleaned away a while later (the ranks button goes).
	[Fact]
	public void GuildBattleEndsWhenItsPointsRunDryAndIsCleanedAway()
	{
		EnterCity("v4end", "帮战戊");
		FoundGuild("清风寨");
		Tap(MAIN + "TopRightAnchor/ActivityGroup/0_GuildBattleBtn");
		EnterFieldAndOpenPoint(8f, 10f);
		Tap(SEATS + "Btn0");
		Until(() => TipShown("当前采集点的秋明石已经枯竭！"));
		Until(() => !(bool)BattleModel("IsInAction"));
		EnterFieldAndOpenPoint(16f, 10f);
		Tap(SEATS + "Btn1");
		Until(() => (int)BattleModel("state") == 3);
		Until(() => Find(MAIN + "TopRightAnchor/ActivityGroup/0_GuildBattleRankBtn") != null);
		Assert.Null(Find(MAIN + "TopRightAnchor/ActivityGroup/0_GuildBattleBtn"));
		Assert.Equal(60, GameServer.GameServerStub.PlayerOnline("帮战戊") != null ? GuildAssets("帮战戊") : -1);
		Tap(MAIN + "TopRightAnchor/ActivityGroup/0_GuildBattleRankBtn");
		Until(() => Find("UILayer/GuildBattleRankPanel(Clone)/GuildRank/Grid/GuildBattleRankCell(Clone)/MoneyLabel") != null);
		Assert.Equal("[FFC939]+60[-]", Text("UILayer/GuildBattleRankPanel(Clone)/GuildRank/Grid/GuildBattleRankCell(Clone)/MoneyLabel"));
		Tap("UILayer/GuildBattleRankPanel(Clone)/CloseBtn");
		Until(() => (int)BattleModel("state") == -1);
		Until(() => Find(MAIN + "TopRightAnchor/ActivityGroup/0_GuildBattleRankBtn") == null);
	}

	// Seats: a seat another guild collects at shows the attack action, and sitting there is refused; a free seat of the
	// same point is collected at.
	[Fact]
	public void GuildBattleSeatOfAnotherGuildIsRefused()
	{
		EnterCity("v4seat", "帮战己");
		using (OtherClient other = new OtherClient())
		{
			other.MakeRole("v4other", "帮战庚");
			other.Send("/gm/execute", "#add_player_exp 200000");
			other.Send("/gm/execute", "#add_silver 20000");
			other.Send("/guild/createNewGuild", "白云观");
			GameServer.PlayerState them = null;
			Until(() => (them = GameServer.GameServerStub.PlayerOnline("帮战庚")) != null && them.guildId != null);
			other.Send("/scene/transmit", 2651);
			Until(() => them.sceneId == 2651);

			FoundGuild("黑风寨");
			Tap(MAIN + "TopRightAnchor/ActivityGroup/0_GuildBattleBtn");
			Until(() => Find(FIELD + "NumberLabel") != null && (int)BattleModel("state") == 2);
			other.Send("/guildBattle/collect", 2651, 0);
			Until(() => SeatHolders(2651, 0) == 1);
			EnterFieldAndOpenPoint(8f, 10f);
			Until(() => Find(SEATS + "Btn0").GetComponent<UISprite>().spriteName == "AttackBtn");
			Tap(SEATS + "Btn0");
			Until(() => TipShown("这个位置已被其他帮会占领"));
			Assert.Null(Find(FIELD + "ActionBtn"));

			// away from the point and back to it
			Until(() => !UIManager.UILOCK);
			TapGround(12f, 6f);
			Until(() => GameServer.GameServerStub.PlayerOnline("帮战己").x > 10f);
			TapGround(8f, 10f);
			Until(() => Find(SEATS + "Btn1") != null);
			Assert.Equal("CollectionBtn", Find(SEATS + "Btn1").GetComponent<UISprite>().spriteName);
			Tap(SEATS + "Btn1");
			Until(() => TipShown("开始采集秋明石！") && Find(FIELD + "ActionBtn") != null);
			Until(() => TipShown("秋明石+10，帮贡+5"));
		}
		Until(() => GameServer.GameServerStub.PlayerOnline("帮战庚") == null);
	}

	/// <summary>The roles at a seat of the field's resource point as the client holds them (the point's seats open with these).</summary>
	static int SeatHolders(int npcId, int pos)
	{
		INpcUnit unit = WorldManager.Instance.GetNpcView() == null ? null : WorldManager.Instance.GetNpcView().GetNpcUnit(npcId);
		object state = unit is ResourceCollectUnit ? typeof(ResourceCollectUnit).GetField("_stateDto", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(unit) : null;
		return state == null ? 0 : ((com.obrevel.xy.modules.scene.dto.ResourceNpcStateDto)state).seats[pos].playerInfos.Count;
	}

	/// <summary>A property of the guild battle model (internal to the game).</summary>
	static object BattleModel(string property)
	{
		System.Type model = typeof(ProxyMainModule).Assembly.GetType("GuildBattleModel");
		return model.GetProperty(property).GetValue(model.GetProperty("Instance").GetValue(null));
	}

	/// <summary>The assets of the guild of the role the client plays, as the client holds them.</summary>
	static int GuildAssets(string nickname)
	{
		System.Type model = typeof(ProxyMainModule).Assembly.GetType("GuildModel");
		object guild = model.GetMethod("getMyGuildInfo").Invoke(model.GetProperty("Instance").GetValue(null), null);
		return guild == null ? -1 : ((com.obrevel.xy.modules.guild.dto.GuildBaseDto)guild).assets;
	}

	/// <summary>The gate has taken the role into 西山昆仑 and it stays: the scene is in with its 回城 gate standing (which
	/// fires when the hero comes within its reach), and a second later the role is still there.</summary>
	static void StaysInEscortScene(GameServer.PlayerState role)
	{
		Until(() => Text(MAIN + "TopRightAnchor/ScenesName") == "西山昆仑" && NpcView.EnableTrigger && Find("WorldLayer/Teleport_2502") != null);
		System.DateTime start = System.DateTime.UtcNow;
		Until(() => System.DateTime.UtcNow > start.AddSeconds(1));
		Assert.Equal("西山昆仑", Text(MAIN + "TopRightAnchor/ScenesName"));
		Assert.Equal(2501, role.sceneId);
	}

	// Robbed on escort: a role escorting takes the gate to 西山昆仑 (the escort scene); another role there robs it (a role
	// outside that scene is refused): the robbery's fight comes to the escorting role, is fought round by round to the PvP
	// report, and the robber's win takes its share off the cargo's hand-in.
	[Fact]
	public void EscortIsRobbedInTheEscortScene()
	{
		EnterCity("v3robbed", "押镖己");
		Until(() => !UIManager.UILOCK);
		Gm("#add_point 20");
		GameServer.PlayerState me = null;
		Until(() => (me = GameServer.GameServerStub.PlayerOnline("押镖己")) != null && me.point == 20);
		OpenEscort();
		Tap(ESCORT + "BtnPanel/BeginBtn");
		Until(() => Escorting() && Find(ESCORT + "LabelPanel") == null);
		TapGround(46f, 22f);
		StaysInEscortScene(me);

		using (OtherClient other = new OtherClient())
		{
			other.MakeRole("v3robber", "劫匪庚");
			other.Send("/gm/execute", "#add_point 10");
			GameServer.PlayerState robber = null;
			Until(() => (robber = GameServer.GameServerStub.PlayerOnline("劫匪庚")) != null && robber.point == 10);
			other.Send("/escort/rob", me.id);
			// a walk sent after it is served after it: the refusal has come once the walk has
			other.Send("/scene/planWalk", 10f, 6f);
			Until(() => robber.x == 10f);
			Assert.Null(me.battle);
			Assert.Equal(10, robber.point);

			other.Send("/scene/transmit", 2501);
			Until(() => robber.sceneId == 2501);
			int silver = robber.silver;
			Until(() => !UIManager.UILOCK && !BattleManager.IsBattlePlaying());
			other.Send("/escort/rob", me.id);
			Until(() => TipShown("您遇到了劫镖!"));
			Assert.Equal(5, robber.point);
			BattleController bc = null;
			Until(() => (bc = BattleManager.Instance.GetBattleController()) != null && bc.GetMonsters(MonsterController.MonsterSide.Enemy, true).Count > 0
				&& Find(BATTLE + "Anchor-Right/InstructionPanel/BattleButton") != null);
			System.DateTime start = System.DateTime.UtcNow;
			Until(() => System.DateTime.UtcNow > start.AddSeconds(1.5));
			const string REPORT = "UILayer/PvPGameReportPrefab(Clone)/";
			while (Find(REPORT + "Self/NameLabel") == null)
			{
				int round = bc.battleRound;
				string gameId = robber.battle != null ? robber.battle.id : null;
				Tap(BATTLE + "Anchor-Right/InstructionPanel/BattleButton");
				if (gameId != null) other.Send("/pvp/start", gameId);
				Until(() => (bc.battleRound > round && bc.battleState == BattleController.BattleSceneStat.BATTLE_READY) || Find(REPORT + "Self/NameLabel") != null);
			}
			Assert.Equal("劫匪庚", Text(REPORT + "Enemy/NameLabel"));
			// the robber's win takes its share; a robbery lost costs the cargo nothing
			Until(() => robber.battle == null);
			Assert.Equal(me.escortRobbed > 0, robber.silver > silver);
			Tap(REPORT + "CloseBtn");
			Until(() => !BattleManager.IsBattlePlaying());
		}
		Until(() => GameServer.GameServerStub.PlayerOnline("劫匪庚") == null);
	}

	// Robbing from the map window: in 西山昆仑 the players list marks the escorting role with the rob action; without the
	// cargo's rob stamina it is refused; with it the robbery's fight is fought round by round to the PvP report.
	[Fact]
	public void EscortingRoleIsRobbedFromTheMapWindowsPlayers()
	{
		EnterCity("v3robber2", "劫匪辛");
		using (OtherClient other = new OtherClient())
		{
			other.MakeRole("v3escort2", "押镖壬");
			other.Send("/gm/execute", "#add_point 20");
			GameServer.PlayerState victim = null;
			Until(() => (victim = GameServer.GameServerStub.PlayerOnline("押镖壬")) != null && victim.point == 20);
			other.Send("/escort/startEscort", false);
			other.Send("/scene/transmit", 2501);
			Until(() => victim.sceneId == 2501 && victim.escortUntil > System.DateTime.Now);

			Until(() => !UIManager.UILOCK);
			TapGround(46f, 22f);
			StaysInEscortScene(GameServer.GameServerStub.PlayerOnline("劫匪辛"));
			const string PLAYERS = "UILayer/MapAndScenesWin(Clone)/Win/PlayerPanel/";
			const string CELL = PLAYERS + "Players/Grid/ScenesPlayerCell(Clone)";
			Tap(MAIN + "TopRightAnchor/ScenesName");
			Until(() => Find(PLAYERS + "ShowBtn") != null);
			Tap(PLAYERS + "ShowBtn");
			Until(() => Find(CELL) != null && Text(CELL + "/NameTable/NameLabel") == "押镖壬 Lv1");
			Assert.NotNull(Find(CELL + "/EscortSprite"));
			Tap(CELL);
			Tap(CELL + "/PlayerControlPanel/ItemTable/3_Rob");
			Until(() => TipShown("体力不足，至少需要5点体力"));
			Assert.Null(victim.battle);

			Tap("UILayer/MapAndScenesWin(Clone)/Win/CloseButton");
			Gm("#add_point 10");
			GameServer.PlayerState me = GameServer.GameServerStub.PlayerOnline("劫匪辛");
			Until(() => me.point == 10);
			int silver = me.silver;
			Tap(MAIN + "TopRightAnchor/ScenesName");
			Until(() => Find(PLAYERS + "ShowBtn") != null);
			Tap(PLAYERS + "ShowBtn");
			Until(() => Find(CELL) != null && Text(CELL + "/NameTable/NameLabel") == "押镖壬 Lv1");
			Tap(CELL);
			Tap(CELL + "/PlayerControlPanel/ItemTable/3_Rob");
			BattleController bc = null;
			Until(() => (bc = BattleManager.Instance.GetBattleController()) != null && bc.GetMonsters(MonsterController.MonsterSide.Enemy, true).Count > 0
				&& Find(BATTLE + "Anchor-Right/InstructionPanel/BattleButton") != null);
			Assert.Equal(5, me.point);
			System.DateTime start = System.DateTime.UtcNow;
			Until(() => System.DateTime.UtcNow > start.AddSeconds(1.5));
			const string REPORT = "UILayer/PvPGameReportPrefab(Clone)/";
			while (Find(REPORT + "Self/NameLabel") == null)
			{
				int round = bc.battleRound;
				string gameId = victim.battle != null ? victim.battle.id : null;
				Tap(BATTLE + "Anchor-Right/InstructionPanel/BattleButton");
				if (gameId != null) other.Send("/pvp/start", gameId);
				Until(() => (bc.battleRound > round && bc.battleState == BattleController.BattleSceneStat.BATTLE_READY) || Find(REPORT + "Self/NameLabel") != null);
			}
			Assert.Equal("押镖壬", Text(REPORT + "Enemy/NameLabel"));
			Until(() => victim.battle == null);
			Assert.Equal(victim.escortRobbed > 0, me.silver > silver);
			Tap(REPORT + "CloseBtn");
			Until(() => !BattleManager.IsBattlePlaying());
		}
		Until(() => GameServer.GameServerStub.PlayerOnline("押镖壬") == null);
	}
}
