using UnityEngine;
using Xunit;

// Group G through the game as the start joins it: the guild steward's functions (create, the guild list and applying),
// the guild tabs of the main menu.
public class GuildGroupTests : Play, System.IDisposable
{
	/// <summary>The session ends as in Play; and, as a new run of the game starts, the main menu remembers no tab (leaving a
	/// guild sets it to the cave's tab) and the guild model holds no guild (nor its own member record, which it keeps).</summary>
	void System.IDisposable.Dispose()
	{
		Dispose();
		ProxyMainModule.CurrFunType = null;
		ProxyMainModule.CurrTabType = null;
		System.Type model = typeof(ProxyMainModule).Assembly.GetType("GuildModel");
		object guilds = model.GetProperty("Instance").GetValue(null);
		model.GetField("_myGuildDto", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(guilds, null);
		model.GetMethod("getSelf").Invoke(guilds, null);
	}

	const string MAIN = "UILayer/MainUI(Clone)/MainUIObject/";
	const string TEST = "UILayer/TestModulePrefab(Clone)/";
	const string DIALOGUE = "UILayer/NpcDialogue(Clone)/Dialogue/";
	const string CREATE = "UILayer/GuildCreateModulePrefab(Clone)/";
	const string RANK = "UILayer/GuildRankModulePrefab(Clone)/";
	const string MENU = "UILayer/NewMainModulePrefab(Clone)/TabViewContainer/";
	const string TABS = MENU + "TabBar(Clone)/";
	const string PANE = MENU + "ContentLocator/";
	const string CONFIRM = "UILayer/ConfirmWindow(Clone)/";

	static void Gm(string command)
	{
		if (Find(TEST + "Command") == null) Click(MAIN + "TopLeftAnchor/PlayerInfoPane/TestBtn");
		Enter(TEST + "Command", command);
		Click(TEST + "SubmitBtn");
	}

	/// <summary>Clears the input, then types text into it.</summary>
	static void Enter(string path, string text)
	{
		Find(path).GetComponent<UIInput>().text = "";
		Type(path, text);
	}

	/// <summary>Waits until the other role's connection is gone and the server has told the world so (the stand-in's
	/// telling must be done before the session ends).</summary>
	static void Gone(string nickname)
	{
		Until(() => GameServer.GameServerStub.PlayerOnline(nickname) == null);
		System.Threading.Thread.Sleep(300);
		Frames(3);
	}

	/// <summary>Whether the guild model holds the role's guild (it asks the server for it on joining).</summary>
	static bool MyGuildLoaded()
	{
		System.Type model = typeof(ProxyMainModule).Assembly.GetType("GuildModel");
		return model.GetMethod("getMyGuildInfo").Invoke(model.GetProperty("Instance").GetValue(null), null) != null;
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++) FrameLoop.Tick(1f / 30f);
	}

	/// <summary>A tap on the ground point (x, z) of the main city (the hero walks there and meets who stands there).</summary>
	static void Tap(float x, float z)
	{
		Until(() => !UIManager.UILOCK);
		Until(() => Text(MAIN + "TopRightAnchor/PositionLabel") != "");
		Input.mousePosition = LayerManager.Instance.getWorldCamera().WorldToScreenPoint(new Vector3(x, 0f, z));
		Input.SetMouseButton(0, true);
		FrameLoop.Tick(1f / 30f);
		Input.SetMouseButton(0, false);
		FrameLoop.Tick(1f / 30f);
	}

	/// <summary>Taps the guild steward (Npc 17002) and clicks his n-th function (1 guild, 2 guild ranking).</summary>
	static void StewardFunction(int n)
	{
		Tap(28f, 22f);
		Until(() => Find(DIALOGUE + "FunctionCellAnchor") != null && Find(DIALOGUE + "FunctionCellAnchor").transform.childCount >= n);
		Assert.Equal("帮会总管", Text(DIALOGUE + "NameLabel"));
		UICamera.Click(Find(DIALOGUE + "FunctionCellAnchor").transform.GetChild(n - 1).Find("Button").gameObject);
		Frames(5);
	}

	/// <summary>A role past the create grade, with the silver the guild costs, that has created the guild name.</summary>
	protected void CreateGuild(string account, string nickname, string guild)
	{
		EnterCity(account, nickname);
		Gm("#add_player_exp 200000");
		Until(() => PlayerModel.Instance.GetPlayer().grade >= 10);
		Gm("#add_silver 20000");
		Until(() => PlayerModel.Instance.GetPlayer().grade >= 10 && PlayerModel.Instance.GetWealth().silver >= 10000);
		Click(TEST + "CloseBtn");
		StewardFunction(1);
		Until(() => Find(CREATE + "NameInput") != null);
		Enter(CREATE + "NameInput", guild);
		Click(CREATE + "CreateBtn");
		Until(() => PlayerModel.Instance.hasGuild());
	}

	// The steward's guild function is refused below the create grade; past it the create screen shows the cost, a name
	// of one character is refused, a good one founds the guild (the silver taken, the role its leader).
	[Fact]
	public void StewardCreatesGuildForItsCost()
	{
		EnterCity("g1create", "帮主甲");
		StewardFunction(1);
		Until(() => TipShown("10级才可以创建帮会"));
		Assert.Null(Find(CREATE + "NameInput"));

		Gm("#add_player_exp 200000");
		Until(() => PlayerModel.Instance.GetPlayer().grade >= 10);
		Gm("#add_silver 20000");
		Until(() => PlayerModel.Instance.GetWealth().silver == 21000);
		Click(TEST + "CloseBtn");
		StewardFunction(1);
		Until(() => Find(CREATE + "ConditionLabel") != null);
		Assert.Equal("铜贝 x10000", Text(CREATE + "ConditionLabel"));
		Enter(CREATE + "NameInput", "帮");
		Click(CREATE + "CreateBtn");
		Until(() => TipShown("只能是4-8个字符"));

		Enter(CREATE + "NameInput", "天下会");
		Click(CREATE + "CreateBtn");
		Until(() => Find(CREATE + "NameInput") == null);
		Assert.True(TipShown("成功创建帮会"));
		Assert.Equal("天下会", PlayerModel.Instance.getGuildName());
		Until(() => PlayerModel.Instance.GetWealth().silver == 11000);
		GameServer.PlayerState p = GameServer.GameServerStub.PlayerOnline("帮主甲");
		Assert.Equal(11000, p.silver);
		Assert.Equal(PlayerModel.Instance.getGuildId(), p.guildId);
	}

	// The steward's guild ranking lists the server's guilds; applying to one marks it applied, and the server keeps
	// the application.
	[Fact]
	public void GuildListAppliesToAGuild()
	{
		EnterCity("g1apply", "投帮乙");
		StewardFunction(2);
		Until(() => Find(RANK + "ScrollView/Grid") != null && Find(RANK + "ScrollView/Grid").transform.childCount == 20);
		Transform cell = Find(RANK + "ScrollView/Grid").transform.GetChild(1);
		Until(() => cell.gameObject.activeSelf);
		Assert.Equal("逍遥阁", cell.Find("NameLabel").GetComponent<UILabel>().text);
		Assert.Equal("2/20", cell.Find("CountLabel").GetComponent<UILabel>().text);
		Assert.Equal("申请", cell.Find("ApplyBtn/Label").GetComponent<UILabel>().text);

		UICamera.Click(cell.Find("ApplyBtn").gameObject);
		Until(() => cell.Find("ApplyBtn/Label").GetComponent<UILabel>().text == "已申请");
		Assert.True(TipShown("您成功申请加入逍遥阁"));
		Assert.False(cell.Find("ApplyBtn").GetComponent<BoxCollider>().enabled);
	}

	/// <summary>Opens the guild section of the main menu from the main UI's function menu (folded and unfolded, so that it
	/// shows the guild entry of a role that has just got a guild), once the guild model holds the guild the info tab
	/// shows; the info tab up and started (its notice editor hidden).</summary>
	static void OpenGuild()
	{
		Until(() => MyGuildLoaded());
		Click(MAIN + "BottomLeftAnchor/MainBtn/Button");
		Click(MAIN + "BottomLeftAnchor/MainBtn/Button");
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/7/6_Guild");
		Until(() => Find(PANE + "GuildInfoPanel(Clone)/NameLabel") != null && Find(PANE + "GuildInfoPanel(Clone)/ModifyNoticePanel") == null);
	}

	static void Tab(string tab)
	{
		Click(TABS + tab);
		Frames(5);
	}

	/// <summary>The n-th child of a list's grid (from 0), once it shows.</summary>
	static Transform Cell(string grid, int n)
	{
		Until(() => Find(grid) != null && Find(grid).transform.childCount > n && Find(grid).transform.GetChild(n).gameObject.activeSelf);
		return Find(grid).transform.GetChild(n);
	}

	static string CellText(Transform cell, string path)
	{
		return cell.Find(path).GetComponent<UILabel>().text;
	}

	// Info: the tab shows the guild the server keeps; the leader's new notice is kept and shown; an upgrade the guild's
	// assets can't pay is refused; with the assets and contribution the test window adds, it shows them and the upgrade
	// raises the grade and capacity; the leader alone dismisses the guild, which leaves the role without one.
	[Fact]
	public void InfoTabEditsNoticeRefusesUpgradeAndDismisses()
	{
		CreateGuild("g2info", "帮主丙", "天下会");
		OpenGuild();
		Assert.Equal("天下会", Text(PANE + "GuildInfoPanel(Clone)/NameLabel"));
		Assert.Equal("帮主丙", Text(PANE + "GuildInfoPanel(Clone)/BossLabel"));
		Assert.Contains("1 / 20", Text(PANE + "GuildInfoPanel(Clone)/NumLabel"));

		Click(PANE + "GuildInfoPanel(Clone)/UpdateNoticeBtn");
		Frames(3);
		Enter(PANE + "GuildInfoPanel(Clone)/ModifyNoticePanel/NoticeInput", "同心协力");
		Click(PANE + "GuildInfoPanel(Clone)/ModifyNoticePanel/OkBtn");
		Until(() => Text(PANE + "GuildInfoPanel(Clone)/NoticeLabel") == "同心协力");

		Click(PANE + "GuildInfoPanel(Clone)/UpGradeBtn");
		Until(() => Find(CONFIRM + "OkButton") != null);
		Click(CONFIRM + "OkButton");
		Until(() => TipShown("帮会资金不足"));
		Until(() => Find(CONFIRM + "OkButton") == null);
		Assert.Contains("[FFFFFF]1[-]", Text(PANE + "GuildInfoPanel(Clone)/LvLabel"));

		Click(MENU + "ClosePanel/CloseButton");
		Until(() => Find(MAIN + "TopLeftAnchor/PlayerInfoPane/TestBtn") != null);
		Gm("#add_guild_cont 100");
		Until(() => TipShown("Gm Cmd Success"));
		Gm("#add_guild_assets 6000");
		Until(() => GameServer.GameServerStub.PlayerOnline("帮主丙") != null && TipShown("Gm Cmd Success"));
		Click(TEST + "CloseBtn");
		OpenGuild();
		Until(() => Text(PANE + "GuildInfoPanel(Clone)/AssetsLabel").Contains("6000"));
		Assert.Contains("100", Text(PANE + "GuildInfoPanel(Clone)/ContributionLabel"));
		Click(PANE + "GuildInfoPanel(Clone)/UpGradeBtn");
		Until(() => Find(CONFIRM + "OkButton") != null);
		Click(CONFIRM + "OkButton");
		Until(() => Text(PANE + "GuildInfoPanel(Clone)/LvLabel").Contains("[FFFFFF]2[-]"));
		Assert.Contains("1 / 30", Text(PANE + "GuildInfoPanel(Clone)/NumLabel"));
		Assert.Contains("1000", Text(PANE + "GuildInfoPanel(Clone)/AssetsLabel"));
		Until(() => Find(CONFIRM + "OkButton") == null);

		Assert.Equal("解散帮会", Text(PANE + "GuildInfoPanel(Clone)/LeaveBtn/Label"));
		Click(PANE + "GuildInfoPanel(Clone)/LeaveBtn");
		Until(() => Find(CONFIRM + "OkButton") != null);
		Click(CONFIRM + "OkButton");
		Until(() => !PlayerModel.Instance.hasGuild());
		Assert.True(TipShown("您解散帮会"));
		Assert.Null(GameServer.GameServerStub.PlayerOnline("帮主丙").guildId);
	}

	// Approval and members: another role applies, the leader hears it and lets it in from the approval tab; the members
	// tab lists it; the leader's position panel refuses an empty choice and raises it to elder; when it leaves the list
	// loses it.
	[Fact]
	public void ApprovalLetsApplicantInAndMembersTabAppointsIt()
	{
		CreateGuild("g2lead", "帮主戊", "同心会");
		using (OtherClient other = new OtherClient())
		{
			other.Send("/player/newLogin", "g2member", "127.0.0.1");
			other.Send("/player/alter", "帮众己", 1, 1, 0);
			other.Send("/guild/applyJoin", PlayerModel.Instance.getGuildId());
			Until(() => TipShown("有新的入帮申请"));
			OpenGuild();

			Tab("3TabButton_Tab_Guild_Approval");
			Transform apply = Cell(PANE + "GuildApprovalPanel(Clone)/Grid", 0);
			Assert.Equal("帮众己", CellText(apply, "NameLabel"));
			UICamera.Click(apply.Find("AgreeBtn").gameObject);
			Until(() => GameServer.GameServerStub.PlayerOnline("帮众己").guildId == PlayerModel.Instance.getGuildId());

			Tab("2TabButton_Tab_Guild_Member");
			Transform member = Cell(PANE + "GuildMemberPanel(Clone)/Grid", 1);
			Assert.Contains("帮众己", CellText(member, "NameBtn/Label"));
			Assert.Contains("帮众", CellText(member, "PositionLabel"));
			UICamera.Click(member.Find("OptBtn").gameObject);
			Transform options = member.Find("GuildOptPanel/Grid");
			Until(() => options.childCount == 6);
			Frames(2);
			UICamera.Click(member.Find("GuildOptPanel/OkBtn").gameObject);
			Assert.True(TipShown("请选择功能"));
			Assert.StartsWith("提升为长老 (0/2)", options.GetChild(1).GetComponent<GuildOptCell>().optlbl.text);
			UICamera.Click(options.GetChild(1).gameObject);
			UICamera.Click(member.Find("GuildOptPanel/OkBtn").gameObject);
			Until(() => CellText(Cell(PANE + "GuildMemberPanel(Clone)/Grid", 1), "PositionLabel").Contains("长老"));

			other.Send("/guild/leave");
			Until(() => !Find(PANE + "GuildMemberPanel(Clone)/Grid").transform.GetChild(1).gameObject.activeSelf);
		}
		Gone("帮众己");
	}

	// Diplomacy: another guild asks for an alliance; the leader sees the ask, approves it and the ally shows; dismissing
	// the alliance takes it off both guilds.
	[Fact]
	public void DiplomacyApprovesAndDismissesAnAlliance()
	{
		CreateGuild("g2ally", "盟主庚", "天下会");
		using (OtherClient other = new OtherClient())
		{
			other.Send("/player/newLogin", "g2other", "127.0.0.1");
			other.Send("/player/alter", "盟主辛", 1, 1, 0);
			other.Send("/gm/execute", "#add_player_exp 200000");
			other.Send("/gm/execute", "#add_silver 20000");
			other.Send("/guild/createNewGuild", "结义堂");
			Until(() => GameServer.GameServerStub.PlayerOnline("盟主辛") != null && GameServer.GameServerStub.PlayerOnline("盟主辛").guildId != null);
			other.Send("/guild/ally", PlayerModel.Instance.getGuildId());
			OpenGuild();

			Tab("5TabButton_Tab_Guild_Diplomacy");
			const string DIPLOMACY = PANE + "GuildDiplomacyPanel(Clone)/";
			Until(() => Find(DIPLOMACY + "ApprovalAlliancesBtn/TipsGroup/CountLabel") != null && Text(DIPLOMACY + "ApprovalAlliancesBtn/TipsGroup/CountLabel") == "1");
			Click(DIPLOMACY + "ApprovalAlliancesBtn");
			Transform ask = Cell(DIPLOMACY + "ApprovalAlliancesPanel/ScrollView/Grid", 0);
			Assert.Contains("结义堂", CellText(ask, "NameLabel"));
			UICamera.Click(ask.Find("AgreeBtn").gameObject);
			Transform ally = Cell(DIPLOMACY + "AllyGroup", 0);
			Assert.Contains("结义堂", CellText(ally, "NameLabel"));
			Assert.True(TipShown("和结义堂结盟成功"));

			UICamera.Click(ally.Find("DismissBtn").gameObject);
			Until(() => Find(CONFIRM + "OkButton") != null);
			Click(CONFIRM + "OkButton");
			Until(() => !ally.gameObject.activeSelf);
			Assert.True(TipShown("解除成功"));
		}
		Gone("盟主辛");
	}

	// Invitations and leaving: another guild's leader invites the role, which accepts in the window the invitation
	// opens and joins; from the info tab it leaves again (a member, not the leader, leaves rather than dismisses).
	[Fact]
	public void InvitationJoinsAndInfoTabLeaves()
	{
		EnterCity("g2invited", "新人癸");
		using (OtherClient other = new OtherClient())
		{
			other.Send("/player/newLogin", "g2inviter", "127.0.0.1");
			other.Send("/player/alter", "帮主子", 1, 1, 0);
			other.Send("/gm/execute", "#add_player_exp 200000");
			other.Send("/gm/execute", "#add_silver 20000");
			other.Send("/guild/createNewGuild", "金兰社");
			other.Send("/guild/invite", PlayerModel.Instance.GetPlayerId());
			Until(() => Find(CONFIRM + "OkButton") != null);
			Assert.Contains("帮主子邀请您进入帮会【金兰社】", Text(CONFIRM + "InfoLabel"));
			Click(CONFIRM + "OkButton");
			Until(() => PlayerModel.Instance.hasGuild() && TipShown("您成功加入了【金兰社】"));
			Until(() => Find(CONFIRM + "OkButton") == null);
			Until(() => MyGuildLoaded());

			OpenGuild();
			Until(() => Text(PANE + "GuildInfoPanel(Clone)/NumLabel").Contains("2 / 20"));
			Assert.Equal("退出帮会", Text(PANE + "GuildInfoPanel(Clone)/LeaveBtn/Label"));
			Click(PANE + "GuildInfoPanel(Clone)/LeaveBtn");
			Until(() => Find(CONFIRM + "OkButton") != null);
			Click(CONFIRM + "OkButton");
			Until(() => !PlayerModel.Instance.hasGuild());
			Assert.True(TipShown("您离开了金兰社帮会"));
			Assert.Null(GameServer.GameServerStub.PlayerOnline("新人癸").guildId);
		}
		Gone("帮主子");
	}

	// Guild tree: the holy tree in the city opens the guild's tree; a watering with silver takes the silver and matures
	// the tree, the role gaining contribution; the third watering ripens the tree (its maturity full) and bears a fruit;
	// when the day's waterings are used up another is refused.
	[Fact]
	public void GuildTreeWateredUntilTheDaysWateringsAreUsed()
	{
		CreateGuild("g2tree", "园丁丑", "天下会");
		Tap(22f, 22f);
		Until(() => Find(TREE + "ExpLabel") != null);
		Assert.Equal("Lv1", Text(TREE + "TreeLvLabel"));
		Assert.Equal("0/30", Text(TREE + "ExpLabel"));
		Click(TREE + "WaterBtn");
		Until(() => Text(TREE + "ExpLabel") == "10/30");
		Assert.True(TipShown("获得帮会贡献:10"));
		Until(() => PlayerModel.Instance.GetWealth().silver == 9000);
		GameServer.PlayerState p = GameServer.GameServerStub.PlayerOnline("园丁丑");
		Assert.Equal(9000, p.silver);

		Click(TREE + "WaterBtn");
		Until(() => Text(TREE + "ExpLabel") == "20/30");
		Assert.Equal("x0", Text(TREE + "SeedLabel"));
		Click(TREE + "WaterBtn");
		Until(() => Text(TREE + "SeedLabel") == "x1");
		Assert.Equal("0/30", Text(TREE + "ExpLabel"));
		Assert.Equal("点击圣树进行采集", Text(TREE + "ClickTipsLabel"));
		Click(TREE + "WaterBtn");
		Until(() => TipShown("您今天已经浇灌过了!"));
		Assert.Equal(3, p.treeWatered);
		Until(() => PlayerModel.Instance.GetWealth().silver == 5000);
	}

	const string TREE = "UILayer/GuildTreeModulePrefab(Clone)/";

	// Guild tree's fruit and upgrade: the ripe tree's fruit is picked (exp, guild assets and contribution); the upgrade
	// is asked with the tree's cost and refused while the guild's assets fall short; with the assets the tree grows to the
	// next grade, paid from the guild's assets.
	[Fact]
	public void GuildTreeFruitIsPickedAndTheTreeUpgraded()
	{
		CreateGuild("g2fruit", "园丁寅", "天下会");
		Tap(22f, 22f);
		Until(() => Find(TREE + "ExpLabel") != null);
		for (int i = 1; i <= 3; i++)
		{
			Click(TREE + "WaterBtn");
			Until(() => Text(TREE + "TimesLabel").Contains((3 - i) + "/3"));
		}
		Until(() => Text(TREE + "SeedLabel") == "x1");
		Click(TREE + "TreeSprite");
		Until(() => Find(CONFIRM + "OkButton") != null);
		Assert.Equal("本次采摘将获得50人物经验,100帮会资金,20帮会贡献,是否采摘？", Text(CONFIRM + "InfoLabel"));
		Click(CONFIRM + "OkButton");
		Until(() => Text(TREE + "SeedLabel") == "x0");
		Assert.True(TipShown("获得帮会资金:100"));
		GameServer.PlayerState p = GameServer.GameServerStub.PlayerOnline("园丁寅");
		Until(() => ((com.obrevel.xy.modules.guild.dto.GuildBaseDto)GuildModelInfo()).assets == 100);
		Assert.Equal(0, p.treeFruit);
		Until(() => Find(CONFIRM + "OkButton") == null);

		Click(TREE + "UpgradeBtn");
		Until(() => Find(CONFIRM + "OkButton") != null);
		Assert.Equal("升级圣树需要[FF0000]5000[-]帮会资金,您现在拥有100帮会资金", Text(CONFIRM + "InfoLabel"));
		Click(CONFIRM + "OkButton");
		Until(() => TipShown("帮会资金不足"));
		Until(() => Find(CONFIRM + "OkButton") == null);
		Click(TREE + "CloseBtn");

		Gm("#add_guild_assets 6000");
		Until(() => ((com.obrevel.xy.modules.guild.dto.GuildBaseDto)GuildModelInfo()).assets == 6100);
		Click(TEST + "CloseBtn");
		Tap(22f, 22f);
		Until(() => Find(TREE + "UpgradeBtn") != null);
		Click(TREE + "UpgradeBtn");
		Until(() => Find(CONFIRM + "OkButton") != null);
		Click(CONFIRM + "OkButton");
		Until(() => Text(TREE + "TreeLvLabel") == "Lv2");
		Assert.Equal("0/300", Text(TREE + "ExpLabel"));
		Assert.True(TipShown("圣树升级"));
		Until(() => ((com.obrevel.xy.modules.guild.dto.GuildBaseDto)GuildModelInfo()).assets == 1100);
	}

	static object GuildModelInfo()
	{
		System.Type model = typeof(ProxyMainModule).Assembly.GetType("GuildModel");
		return model.GetMethod("getMyGuildInfo").Invoke(model.GetProperty("Instance").GetValue(null), null);
	}

	// Territory: the info tab's button takes the role to its guild's territory (a second click there is refused); the
	// territory's gate leads back to the city; a role without a guild is refused the territory.
	[Fact]
	public void InfoTabEntersTheGuildTerritoryAndItsGateLeadsBack()
	{
		CreateGuild("g2land", "帮主卯", "天下会");
		OpenGuild();
		Click(PANE + "GuildInfoPanel(Clone)/GoGuildSceneBtn");
		Until(() => Text(MAIN + "TopRightAnchor/ScenesName") == "帮会领地" && Find(MAIN + "TopRightAnchor/PositionLabel") != null);
		Assert.Equal(2601, GameServer.GameServerStub.PlayerOnline("帮主卯").sceneId);
		OpenGuild();
		Click(PANE + "GuildInfoPanel(Clone)/GoGuildSceneBtn");
		Until(() => TipShown("您已经在帮会领地"));
		Click(MENU + "ClosePanel/CloseButton");
		Frames(5);
		Tap(4f, 4f);
		Until(() => Text(MAIN + "TopRightAnchor/ScenesName") == "主城");
		Assert.Equal(1001, GameServer.GameServerStub.PlayerOnline("帮主卯").sceneId);

		using (OtherClient other = new OtherClient())
		{
			other.MakeRole("g2landless", "散人辰");
			other.Send("/scene/transmit", 2601);
			// a walk sent after it is served after it: the refusal has come once the walk has
			other.Send("/scene/planWalk", 10f, 6f);
			GameServer.PlayerState them = null;
			Until(() => (them = GameServer.GameServerStub.PlayerOnline("散人辰")) != null && them.x == 10f);
			Assert.Equal(1001, them.sceneId);
		}
		Gone("散人辰");
	}

	// Member info: a member's name in the members tab opens its actions; 查看资料 opens the player's info window with the
	// member the server describes.
	[Fact]
	public void MembersTabShowsAMembersInfo()
	{
		CreateGuild("g2look", "帮主巳", "天下会");
		using (OtherClient other = new OtherClient())
		{
			other.MakeRole("g2looked", "帮众午");
			other.Send("/guild/applyJoin", PlayerModel.Instance.getGuildId());
			Until(() => TipShown("有新的入帮申请"));
			OpenGuild();
			Tab("3TabButton_Tab_Guild_Approval");
			UICamera.Click(Cell(PANE + "GuildApprovalPanel(Clone)/Grid", 0).Find("AgreeBtn").gameObject);
			Until(() => GameServer.GameServerStub.PlayerOnline("帮众午").guildId == PlayerModel.Instance.getGuildId());

			Tab("2TabButton_Tab_Guild_Member");
			Transform member = Cell(PANE + "GuildMemberPanel(Clone)/Grid", 1);
			UICamera.Click(member.Find("NameBtn").gameObject);
			Until(() => member.Find("PlayerControlPanel").gameObject.activeSelf && member.Find("PlayerControlPanel/Table/3_Info") != null);
			UICamera.Click(member.Find("PlayerControlPanel/Table/3_Info").gameObject);
			Until(() => Find("UILayer/FriendInfoWinPrefab(Clone)/NameLabel") != null && Text("UILayer/FriendInfoWinPrefab(Clone)/NameLabel") != "");
			Assert.Equal("帮众午  Lv 1", Text("UILayer/FriendInfoWinPrefab(Clone)/NameLabel"));
			Assert.False(member.Find("PlayerControlPanel").gameObject.activeSelf);
		}
		Gone("帮众午");
	}

	// The guild is kept over a new login: a role that made its guild elsewhere logs in, and the function menu's guild
	// button opens its guild's info tab.
	[Fact]
	public void GuildIsKeptOverANewLogin()
	{
		StartClient();
		using (OtherClient other = new OtherClient())
		{
			other.MakeRole("g2back", "回归未");
			other.Send("/gm/execute", "#add_player_exp 200000");
			other.Send("/gm/execute", "#add_silver 20000");
			other.Send("/guild/createNewGuild", "归来堂");
			Until(() => GameServer.GameServerStub.PlayerOnline("回归未") != null && GameServer.GameServerStub.PlayerOnline("回归未").guildId != null);
		}
		Gone("回归未");
		FrameLoop.Tick(1f / 30f);
		Find(LOGIN + "Account/NameInput").GetComponent<UIInput>().text = "g2back";
		FrameLoop.Tick(1f / 30f);
		Click(LOGIN + "StartGameBtn");
		Until(() => Find("UILayer/MainUI(Clone)/MainUIObject") != null && Find("WorldLayer/hero") != null);
		Assert.Equal("归来堂", PlayerModel.Instance.getGuildName());
		OpenGuild();
		Assert.Equal("归来堂", Text(PANE + "GuildInfoPanel(Clone)/NameLabel"));
		Assert.Equal("回归未", Text(PANE + "GuildInfoPanel(Clone)/BossLabel"));
	}

	// QQ: the social section's QQ tab lists the QQ groups of the build's channel from the operator's social file.
	[Fact]
	public void QQTabListsTheChannelsGroups()
	{
		EnterCity("g2qq", "群友壬");
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/3/4_Player");
		Until(() => Find(MENU + "TabBarGroup/TabBar/Social(Clone)") != null);
		Frames(5);
		Click(MENU + "TabBarGroup/TabBar/Social(Clone)");
		Until(() => Find(MENU + "TabBar(Clone)") != null && FindTab("Tab_Guild_QQ") != null);
		UICamera.Click(FindTab("Tab_Guild_QQ"));
		Transform group = Cell(PANE + "GuildQQContentPanePrefab(Clone)/Grid", 0);
		Assert.Equal("本地玩家群", CellText(group, "NameLabel"));
		Assert.Equal("100001", CellText(group, "NumberLabel"));
	}

	static GameObject FindTab(string tab)
	{
		foreach (Transform t in Find(MENU + "TabBar(Clone)").transform)
			if (t.name.EndsWith("TabButton_" + tab)) return t.gameObject;
		return null;
	}
}
