using UnityEngine;
using Xunit;

// Group A, activities and rewards: each job opened from where the game opens it, in a new role's main city.
public class ActivityTests : Play
{
	const string MAIN = "UILayer/MainUI(Clone)/MainUIObject/";
	const string TIPS = "UILayer/ActivityTipsPanel(Clone)/Tips/";

	/// <summary>True when one of the tips over the screen shows text.</summary>
	static bool ShowsTip(string text)
	{
		foreach (Transform child in Find("UILayer").transform)
		{
			if (child.name == "TipLabelPrefab(Clone)" && child.GetComponent<UILabel>().text == text) return true;
		}
		return false;
	}

	[Fact]
	public void ActivityTipsListTheOperatorsTipsAndOpenOne()
	{
		// As in a new run of the game, the tips button is still to be put up on the first entry (another test may have
		// entered the world in this process, and its main UI, going later, would take the new one's tips handler along).
		typeof(ActivityTipsModel).GetField("isFistEnter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, true);
		StartClient();
		if (Find("UILayer/MainUI(Clone)") != null) Object.DestroyImmediate(Find("UILayer/MainUI(Clone)"));
		Until(() => ActivityTipsModel.Instance.GetActivityTipsList() != null);   // a player takes longer to log in than the tips to come
		LogIn("tips1");
		Assert.True(TryName("云天行"));
		PickPetAndEnter();
		Until(() => Find(MAIN + "TopRightAnchor/ActivityGroup/7_ActivityTipsBtn") != null);
		Click(MAIN + "TopRightAnchor/ActivityGroup/7_ActivityTipsBtn");
		Until(() => Find(TIPS + "Grid") != null && Find(TIPS + "Grid").transform.childCount == 2);
		Click(TIPS + "Grid/ActivityTipsItem(Clone)");
		Until(() => Find("UILayer/ActivityTipsPanelPrefab(Clone)/Panel/TitleLabel") != null);
		Assert.Equal("登录有礼", Text("UILayer/ActivityTipsPanelPrefab(Clone)/Panel/TitleLabel"));
		Assert.Equal("活动期间登录游戏即可在活动界面领取银两。", Text("UILayer/ActivityTipsPanelPrefab(Clone)/Panel/ContentLabel"));
	}

	[Fact]
	public void ActivityTipsWithoutEntriesLeaveTheFirstEntryWhole()
	{
		// The operator's tips page holds no promotion entries: no tips button, and the first entry into the world still
		// runs to its end.
		typeof(ActivityTipsModel).GetField("isFistEnter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, true);
		StartClient();
		if (Find("UILayer/MainUI(Clone)") != null) Object.DestroyImmediate(Find("UILayer/MainUI(Clone)"));
		Until(() => ActivityTipsModel.Instance.GetActivityTipsList() != null);
		typeof(ActivityTipsModel).GetField("_tipsList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
			.SetValue(ActivityTipsModel.Instance, new JsonActivityTipsMessageListParser().DeserializeJson_ActivityTipsMessageList(new System.Collections.Generic.Dictionary<string, object>()));
		LogIn("tips2");
		Assert.True(TryName("风无痕"));
		PickPetAndEnter();
		Until(() => !WorldView.FirstEnter);
		Assert.Null(Find(MAIN + "TopRightAnchor/ActivityGroup/7_ActivityTipsBtn"));
	}

	[Fact]
	public void DailyActivityShowsTodaysEventsAndBoxesAndGuidesToAnEvent()
	{
		EnterCity("active1", "云天行");
		Click(MAIN + "TopRightAnchor/Daily/DailyBtn");
		string active = "UILayer/SingleDailyMissionPanel(Clone)/ContentPanel/ActiveContainer(Clone)/";
		Until(() => Find(active + "Scroll/Table/0000000002") != null);
		Assert.Equal("0", Text(active + "Progress/Point"));
		Assert.Equal("100", Text(active + "Progress/Segment4"));
		Assert.Equal("[FFFFFF]0/5[-]", Text(active + "Scroll/Table/0000000001/Progress"));
		Assert.Equal("+20", Text(active + "Scroll/Table/0000000001/Reward"));
		Assert.Null(Find(active + "Scroll/Table/0000000003"));
		Click(active + "Scroll/Table/0000000002");
		Until(() => ShowsTip("在【镐京-沈问平】处进行问途可以获得迷宫卷轴"));
	}

	/// <summary>Five won field battles finish the monster-battle event (20 points): the reward icon comes up and opens the
	/// daily activity, whose first box opens once, into the bag; a box whose points are not reached shows its rewards instead.</summary>
	[Fact]
	public void FieldBattlesWonEarnPointsThatOpenADailyBox()
	{
		EnterCity("active2", "云天行");
		GameServer.PlayerState p = GameServer.GameServerStub.PlayerOnline("云天行");
		Until(() => p.bagStarted);
		Until(() => ActiveManager.Instance.HasData);
		for (int i = 1; i <= 5; i++)
		{
			// the requests a tap on the field monster and the battle's skip send, without the playback
			ServiceRequestAction.requestServer(com.obrevel.xy.services.PveService.ready(19001), "", null, null);
			Until(() => p.battle != null);
			ServiceRequestAction.requestServer(com.obrevel.xy.services.PveService.over(p.battle.id), "", null, null);
			Until(() => p.battle == null);
		}
		int silver = p.silver, iron = p.BagCount(21008);
		Until(() => ActiveManager.Instance.Point == 20);
		// a box within reach puts up the reward icon, which opens the daily panel on the activity
		Until(() => Find("UILayer/MainUI(Clone)/GuideUIAnchor/GuideReward(Clone)") != null);
		Click("UILayer/MainUI(Clone)/GuideUIAnchor/GuideReward(Clone)");
		string active = "UILayer/SingleDailyMissionPanel(Clone)/ContentPanel/ActiveContainer(Clone)/";
		Until(() => Find(active + "Scroll/Table/0000000001") != null);
		Assert.Equal("20", Text(active + "Progress/Point"));
		Assert.Equal("[00FF00]5/5[-]", Text(active + "Scroll/Table/0000000001/Progress"));
		Click(active + "Boxes/Box2");
		Until(() => Find(active + "Tip/Content/Label") != null);
		Assert.Contains("银币 x 1000", Text(active + "Tip/Content/Label"));
		Click(active + "Boxes/Box1");
		Until(() => Find(active + "Boxes/Box1/Received").GetComponent<UISprite>().alpha == 1f);
		Assert.Equal(iron + 2, p.BagCount(21008));
		Assert.Equal(silver + 500, p.silver);
		Assert.Contains(1, p.activeProcessesTaken);
	}

	[Fact]
	public void NewGuyBenefitGivesTodaysGoldOnce()
	{
		EnterCity("newguy1", "云天行");
		Until(() => Find(MAIN + "TopRightAnchor/ActivityGroup/4_NewBieButton") != null);   // shown once the benefits came
		Click(MAIN + "TopRightAnchor/ActivityGroup/4_NewBieButton");
		string newGuy = "UILayer/NewGuyModulePrefab(Clone)/NewGuy/";
		Until(() => Find(newGuy + "GoldBtn/CdLabel") != null);
		Assert.Equal("剩余时间[6BFF5C]6天23小时[-]", Text(newGuy + "RemainTimeLabel"));
		Assert.Equal("还可以领取[FFC731]3[-]次", Text(newGuy + "PointBtn/CdLabel"));
		Assert.Equal("点击领取[FFC731]10[-]元宝", Text(newGuy + "GoldBtn/CdLabel"));
		Click(newGuy + "GoldBtn");
		Until(() => Text(newGuy + "GoldBtn/CdLabel") == "明天领取[FFC731]20[-]元宝");
		Assert.False(Find(newGuy + "GoldBtn").GetComponent<BoxCollider>().enabled);
		Click("UILayer/NewBiePanelPrefab(Clone)/Panel/CloseBtn");
		Until(() => Find(MAIN + "TopLeftAnchor/PlayerInfoPane/GoldLabel") != null && Text(MAIN + "TopLeftAnchor/PlayerInfoPane/GoldLabel") == "10");
	}

	[Fact]
	public void NewGuyBenefitGivesStaminaWhileClaimsRemain()
	{
		EnterCity("newguy2", "云天行");
		GameServer.PlayerState p = GameServer.GameServerStub.PlayerOnline("云天行");
		Until(() => Find(MAIN + "TopRightAnchor/ActivityGroup/4_NewBieButton") != null);
		Click(MAIN + "TopRightAnchor/ActivityGroup/4_NewBieButton");
		string newGuy = "UILayer/NewGuyModulePrefab(Clone)/NewGuy/";
		Until(() => Find(newGuy + "PointBtn/CdLabel") != null && Text(newGuy + "PointBtn/CdLabel") == "还可以领取[FFC731]3[-]次");
		Assert.True(Find(newGuy + "PointBtn").GetComponent<BoxCollider>().enabled);
		Click(newGuy + "PointBtn");
		Until(() => p.point == 20);
		Until(() => !Find(newGuy + "PointBtn").GetComponent<BoxCollider>().enabled);
	}

	/// <summary>The tab of the bar whose name ends with the type (the bars name their tabs by count and type).</summary>
	static string Tab(string bar, string type)
	{
		foreach (Transform t in Find(bar).transform)
		{
			if (t.name.EndsWith("TabButton_" + type)) return bar + "/" + t.name;
		}
		return null;
	}

	[Fact]
	public void CornucopiaTierIsPickedByVipAndBoughtWithGold()
	{
		EnterCity("jubao1", "云天行");
		GameServer.PlayerState p = GameServer.GameServerStub.PlayerOnline("云天行");
		ServiceRequestAction.requestServer(com.obrevel.xy.services.GmService.execute("#add_gold 150"));
		Until(() => Text(MAIN + "TopLeftAnchor/PlayerInfoPane/GoldLabel") == "150");
		Until(() => Find(MAIN + "TopRightAnchor/ActivityGroup/4_NewBieButton") != null);
		Click(MAIN + "TopRightAnchor/ActivityGroup/4_NewBieButton");
		Until(() => Find("UILayer/NewBiePanelPrefab(Clone)/Panel/TabBar") != null && Tab("UILayer/NewBiePanelPrefab(Clone)/Panel/TabBar", "3") != null);
		Click(Tab("UILayer/NewBiePanelPrefab(Clone)/Panel/TabBar", "3"));
		string pot = "UILayer/JuBaoPotPrefab(Clone)/JuBaoPot/";
		Until(() => Find(pot + "TabBar") != null && Tab(pot + "TabBar", "2") != null);
		Until(() => Text(pot + "InvestGoldLabel") == "100 元宝");
		Assert.Null(Find(pot + "VipTipsLabel"));
		Click(pot + "JuBaoBtn");
		Until(() => Find("UILayer/ConfirmWindow(Clone)/OkButton") != null);
		Assert.Equal("本级别聚宝，需要花费100元宝", Text("UILayer/ConfirmWindow(Clone)/InfoLabel"));
		Click("UILayer/ConfirmWindow(Clone)/OkButton");
		Until(() => Text(pot + "JuBaoBtn/Label") == "已聚宝");
		Assert.Equal(50, p.gold);
		Assert.True(p.cornucopiaBoughtDay.ContainsKey(1));
		Until(() => PlayerModel.Instance.GetPlayer().wealth.gold == 50);
		string day1 = pot + "Rebates/" + Find(pot + "Rebates").transform.GetChild(0).name + "/GetBtn";
		Until(() => Find(day1) != null && Text(day1 + "/Label") == "领取");
		Click(Tab(pot + "TabBar", "2"));   // a tier the role's VIP does not open: the VIP screen is offered instead
		Until(() => Text(pot + "InvestGoldLabel") == "500 元宝");
		Assert.NotNull(Find(pot + "VipTipsLabel"));
		Click(pot + "JuBaoBtn");
		Until(() => Find("UILayer/ConfirmWindow(Clone)/InfoLabel") != null);
		Assert.Equal("当前的权限不足,提升VIP等级可选择更优惠的聚宝盆", Text("UILayer/ConfirmWindow(Clone)/InfoLabel"));
		Assert.False(p.cornucopiaBoughtDay.ContainsKey(2));
	}

	/// <summary>The sign board's accumulated-reward box of that many days (the boxes share a name).</summary>
	static SignBoardBoxController SignBox(string sign, int days)
	{
		foreach (SignBoardBoxController box in Find(sign + "Accumulate/Table").GetComponentsInChildren<SignBoardBoxController>())
		{
			if (box._accumulate.id == days) return box;
		}
		return null;
	}

	[Fact]
	public void SignBoardSignsTodayInOnceAndGivesTheAccumulatedReward()
	{
		EnterCity("sign1", "云天行");
		GameServer.PlayerState p = GameServer.GameServerStub.PlayerOnline("云天行");
		Until(() => p.bagStarted);
		int silver = p.silver, iron = p.BagCount(21008);
		// today not signed in: the sign guide's icon is up, and opens the board
		Until(() => Find("UILayer/MainUI(Clone)/GuideUIAnchor/SignGuideButton(Clone)") != null);
		Click("UILayer/MainUI(Clone)/GuideUIAnchor/SignGuideButton(Clone)");
		string panel = "UILayer/SingleDailyMissionPanel(Clone)/";
		string sign = panel + "ContentPanel/NewSignBoardPrefab(Clone)/";
		Until(() => Find(sign + "DailyBtn/Label") != null && Text(sign + "DailyBtn/Label") == "签到领奖");
		Assert.Equal("0", Text(sign + "AccumulativeInMonth"));
		Assert.Equal("   [b4ffc4]银币 [-]x 200\n   [b4ffc4]精铁矿 [-]x 1\n   [b4ffc4]元宝 [-]x 5 ([ffc939]vip奖励[-])\n", Text(sign + "Reward/Label"));
		Click(sign + "DailyBtn");
		Until(() => Text(sign + "DailyBtn/Label") == "已领取");
		Assert.False(Find(sign + "DailyBtn").GetComponent<BoxCollider>().enabled);
		Assert.Equal(silver + 200, p.silver);
		Assert.Equal(iron + 1, p.BagCount(21008));
		Assert.Equal(new[] { System.DateTime.Now.Day }, p.checkInDays.ToArray());
		// the accumulated rewards, on the board shown again: five days not reached shows its reward; one day is taken
		Click(Tab(panel + "TabPanel/TabBar", "Tab_Daily_Active"));
		Until(() => Find(panel + "ContentPanel/ActiveContainer(Clone)") != null);
		Click(Tab(panel + "TabPanel/TabBar", "Tab_Daily_Accumulative"));
		Until(() => Find(sign + "AccumulativeInMonth") != null && Text(sign + "AccumulativeInMonth") == "1");
		Assert.Equal(2, Find(sign + "Accumulate/Table").transform.childCount);
		UICamera.Click(SignBox(sign, 5).gameObject);
		Until(() => Find(sign + "ShowItemTip/Content/Label") != null);
		Assert.Contains("双倍经验丹 x 1", Text(sign + "ShowItemTip/Content/Label"));
		UICamera.Click(SignBox(sign, 1).gameObject);
		Until(() => p.checkInAccumulateTaken.Contains(1));
		Until(() => SignBox(sign, 1).receivedSprite.gameObject.activeSelf);
		Assert.Equal(silver + 500, p.silver);
	}

	[Fact]
	public void SevenDayTargetFinishedIsRewardedOnceAndAnUnfinishedOneIsNot()
	{
		EnterCity("seven1", "云天行");
		GameServer.PlayerState p = GameServer.GameServerStub.PlayerOnline("云天行");
		Until(() => p.bagStarted);
		int silver = p.silver, iron = p.BagCount(21008);
		// a finished target is told on entry: the newbie button and its targets tab come up
		Until(() => ProxyNewBiePanel.sevenDayTabToggle && Find(MAIN + "TopRightAnchor/ActivityGroup/4_NewBieButton") != null);
		Click(MAIN + "TopRightAnchor/ActivityGroup/4_NewBieButton");
		Until(() => Find("UILayer/NewBiePanelPrefab(Clone)/Panel/TabBar") != null && Tab("UILayer/NewBiePanelPrefab(Clone)/Panel/TabBar", "2") != null);
		Click(Tab("UILayer/NewBiePanelPrefab(Clone)/Panel/TabBar", "2"));
		string seven = "UILayer/SevenDayActivityPrefab(Clone)/";
		Until(() => Find(seven + "GetAwardBtn/Label") != null && Text(seven + "IntroduceLabel") == "完成一星的考验可获得：");
		Assert.Matches("^剩余时间:\\[2aff00\\] [67] \\[-\\]天$", Text(seven + "RemainTimeLabel"));   // the client's clock is the server's at login
		Assert.Equal("1 ) 角色达到1级[f8c460] (已完成)[-]", Text(seven + "Conditions/" + Find(seven + "Conditions").transform.GetChild(0).name + "/Label"));
		Assert.Equal(2, Find(seven + "Awards").transform.childCount);
		Assert.Equal("领取", Text(seven + "GetAwardBtn/Label"));
		Click(seven + "GetAwardBtn");
		Until(() => Text(seven + "GetAwardBtn/Label") == "已领取");
		Assert.Equal(silver + 1000, p.silver);
		Assert.Equal(iron + 3, p.BagCount(21008));
		Assert.False(Find(seven + "GetAwardBtn").GetComponent<BoxCollider>().enabled);
		// the second star's target is not reached: its button stays shut
		Click(seven + "Stars/Star2");
		Until(() => Text(seven + "IntroduceLabel") == "完成二星的考验可获得：");
		Until(() => Find(seven + "Conditions").transform.childCount == 1);
		Assert.Equal("1 ) 角色达到10级[7e7e7e] (未完成)[-]", Text(seven + "Conditions/" + Find(seven + "Conditions").transform.GetChild(0).name + "/Label"));
		Assert.False(Find(seven + "GetAwardBtn").GetComponent<BoxCollider>().enabled);
		Assert.DoesNotContain(2, p.newGuyAchievementsRewarded);
	}

	[Fact]
	public void OperatingActivityRewardIsTakenOnce()
	{
		EnterCity("operate1", "云天行");
		Until(() => Find(MAIN + "TopRightAnchor/ActivityGroup/1_ActivityBtn") != null);
		Click(MAIN + "TopRightAnchor/ActivityGroup/1_ActivityBtn");
		string ex = "UILayer/OperationsPrefab(Clone)/Operations/Content/ActivityEx(Clone)/";
		Until(() => Find(ex + "Btn/Label") != null);
		Assert.Equal("银币 x 888\n", Text(ex + "ItemInfoLabel"));
		Assert.Equal("领取奖励", Text(ex + "Btn/Label"));
		Click(ex + "Btn");
		Until(() => Text(ex + "Btn/Label") == "已经领取");
		Assert.False(Find(ex + "Btn").GetComponent<BoxCollider>().enabled);
		Click("UILayer/OperationsPrefab(Clone)/Operations/CloseBtn");
		Until(() => Find(MAIN + "TopLeftAnchor/PlayerInfoPane/SilverLabel") != null && Text(MAIN + "TopLeftAnchor/PlayerInfoPane/SilverLabel") == "1888");
	}

	[Fact]
	public void JournalShowsTheOpenedEntryAndLocksTheRest()
	{
		EnterCity("journal1", "云天行");
		Click(MAIN + "BottomLeftAnchor/JournalButton");
		string journal = "UILayer/JournalPrefab(Clone)/Journal/";
		Until(() => Find(journal + "Content/Grid/0000000001/UILabel") != null);
		Assert.Equal("江湖初见", Text(journal + "List/Table/chapter_0000002301/Title"));
		Assert.Equal("初入江湖", Text(journal + "List/Table/chapter_0000002301_0000000001/Title"));
		Assert.Equal("你来到了主城，一段旅程由此开始。", Text(journal + "Content/Grid/0000000001/UILabel"));
		Assert.NotNull(Find(journal + "List/Table/chapter_0000002301_0000000001").GetComponent<BoxCollider>());
		Assert.Null(Find(journal + "List/Table/chapter_0000002301_0000000002").GetComponent<BoxCollider>());
	}

	[Fact]
	public void JournalEntryOpensWhenTheRoleReachesItsGrade()
	{
		EnterCity("journal2", "云天行");
		Click(MAIN + "BottomLeftAnchor/JournalButton");
		string journal = "UILayer/JournalPrefab(Clone)/Journal/";
		Until(() => Find(journal + "List/Table/chapter_0000002301_0000000002") != null);
		Assert.Null(Find(journal + "List/Table/chapter_0000002301_0000000002").GetComponent<BoxCollider>());
		Click(journal + "CloseBtn");
		Until(() => Find(journal) == null);
		// Grade 10 opens entry 2 in the same session: the journal shows it unlocked the next time it opens.
		ServiceRequestAction.requestServer(com.obrevel.xy.services.GmService.execute("#add_player_exp 30000"));
		Until(() => PlayerModel.Instance.GetPlayer().grade == 10);
		Click(MAIN + "BottomLeftAnchor/JournalButton");
		Until(() => Find(journal + "Content/Grid/0000000001/UILabel") != null);
		Assert.NotNull(Find(journal + "List/Table/chapter_0000002301_0000000002").GetComponent<BoxCollider>());
		Click(journal + "List/Table/chapter_0000002301_0000000002");
		Until(() => Find(journal + "Content/Grid/0000000001/UILabel") != null && Text(journal + "Content/Grid/0000000001/UILabel") == "你的名字渐渐为人所知。");
	}

	/// <summary>Makes the role on another connection, sets it off line for the minutes given, and logs it in on the
	/// client until the offline exp window shows its exp.</summary>
	GameServer.PlayerState LogInAfterOffline(string account, string name, int minutes, string offline)
	{
		StartClient();
		GameServer.PlayerState p = null;
		using (OtherClient other = new OtherClient())
		{
			other.MakeRole(account, name);
			Until(() => (p = GameServer.GameServerStub.PlayerOnline(name)) != null);
		}
		Until(() => p.offlineAt != null);
		p.offlineAt = p.offlineAt.Value.AddMinutes(-minutes);
		Find(LOGIN + "Account/NameInput").GetComponent<UIInput>().text = account;
		FrameLoop.Tick(1f / 30f);
		Click(LOGIN + "StartGameBtn");
		Until(() => Find(offline + "ExpLabel") != null && Text(offline + "ExpLabel") != "");
		return p;
	}

	/// <summary>The role, made and left by another connection half an hour ago, logs in on the client: the world's first
	/// entry opens the offline exp window with the exp of the thirty minutes; the threefold take wants 60 gold the role
	/// lacks (the recharge question shows, nothing taken); the plain take raises the role to grade 3, once.</summary>
	[Fact]
	public void OfflineExpOfTheMinutesOffLineIsTakenOnce()
	{
		string offline = "UILayer/OfflineExpPrefab(Clone)/OfflineExp/";
		GameServer.PlayerState p = LogInAfterOffline("offline1", "云天行", 30, offline);
		Assert.Equal("720", Text(offline + "ExpLabel"));
		Assert.Equal("60", Text(offline + "GoldLabel"));
		Click(offline + "TripleTakeBtn");
		Until(() => Find("UILayer/ConfirmWindow(Clone)/InfoLabel") != null);
		Assert.Equal("您的元宝不足，是否马上充值？", Text("UILayer/ConfirmWindow(Clone)/InfoLabel"));
		Click("UILayer/ConfirmWindow(Clone)/CancelButton");
		Assert.Equal(30, p.offlineMinutes);
		Click(offline + "TakeBtn");
		Until(() => Find("UILayer/OfflineExpPrefab(Clone)") == null);
		Until(() => Find(MAIN + "TopLeftAnchor/PlayerInfoPane/LvLabel") != null && Text(MAIN + "TopLeftAnchor/PlayerInfoPane/LvLabel") == "3");
		Assert.Equal(220, p.exp);
		string refused = null;
		ServiceRequestAction.requestServer(com.obrevel.xy.services.PlayerService.receiveFreeExp(), "", null, e => refused = e.message);
		Until(() => refused != null);
		Assert.Equal("没有可领取的离线经验", refused);
	}

	/// <summary>Off line longer than the 600 minutes of the cap: the window's exp is that of the 600 minutes, as its
	/// gold is.</summary>
	[Fact]
	public void OfflineExpShownIsCappedAsTheGoldIs()
	{
		string offline = "UILayer/OfflineExpPrefab(Clone)/OfflineExp/";
		LogInAfterOffline("offline2", "风无痕", 700, offline);
		Assert.Equal("1200", Text(offline + "GoldLabel"));
		Assert.Equal("14400", Text(offline + "ExpLabel"));
	}

	/// <summary>At grade 2 the assistant tells of the new-guy benefits: a click on its text points at the newbie button
	/// (领取奖励); the next helper, of the seven-day targets, points at it too (有可完成的目标奖励).</summary>
	[Fact]
	public void AssistantPointsAtTheNewbieButtonForBenefitsAndTargets()
	{
		EnterCity("helper1", "云天行");
		ServiceRequestAction.requestServer(com.obrevel.xy.services.GmService.execute("#add_player_exp 150"));
		string helper = "UILayer/MainUI(Clone)/GuidAssistantAnchor/GuideAssistantGeneric(Clone)/UIFrame/";
		Until(() => Find(helper + "Text/Title") != null && Text(helper + "Text/Title") == "新手福利");
		Click(helper + "Text");
		Until(() => PointedAt() != null && PointedAt().name == "4_NewBieButton");
		Assert.Equal("领取奖励", Text("UILayer/MainUI(Clone)/GuideAnchor/GuideTipPrefab(Clone)/borderSprite/TipLabel"));
		Until(() => Find(helper + "Text/Title") != null && Text(helper + "Text/Title") == "七日目标");
		Click(helper + "Text");
		Until(() => Find("UILayer/MainUI(Clone)/GuideAnchor/GuideTipPrefab(Clone)/borderSprite/TipLabel") != null
			&& Text("UILayer/MainUI(Clone)/GuideAnchor/GuideTipPrefab(Clone)/borderSprite/TipLabel") == "有可完成的目标奖励");
		Assert.Equal("4_NewBieButton", PointedAt().name);
	}

	static GameObject PointedAt()
	{
		if (!PointToGameObject.Instance.HasPointTo()) return null;
		return typeof(PointToGameObject).GetField("_pointToObject", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(PointToGameObject.Instance) as GameObject;
	}

	/// <summary>The charm activity's tab lists its rank rewards, shut while the ranking runs (未满足); its ranking button
	/// opens the charm ranking of the roles with charm, where another role's add-friend button sends an invitation, and a
	/// second one is refused.</summary>
	[Fact]
	public void CharmRankingListsTheCharmingAndInvitesFromIt()
	{
		StartClient();
		GameServer.PlayerState star = null;
		using (OtherClient other = new OtherClient())
		{
			other.MakeRole("charm2", "花满楼");
			Until(() => (star = GameServer.GameServerStub.PlayerOnline("花满楼")) != null);
			star.charm = 12;   // the flowers it was given
			LogIn("charm1");
			Assert.True(TryName("云天行"));
			PickPetAndEnter();
			Until(() => Find(MAIN + "TopRightAnchor/ActivityGroup/1_ActivityBtn") != null);
			Click(MAIN + "TopRightAnchor/ActivityGroup/1_ActivityBtn");
			const string OPS = "UILayer/OperationsPrefab(Clone)/Operations/";
			Until(() => Find(OPS + "TabBar/4TabButton_12") != null);
			Click(OPS + "TabBar/4TabButton_12");
			string charm = OPS + "Content/CharmActivity(Clone)/";
			Until(() => Find(charm + "Rewards") != null && Find(charm + "Rewards").transform.childCount == 3);
			Assert.Equal("魅力之星", Text(charm + "TitleLabel"));
			Assert.Equal("银币 x5000", Find(charm + "Rewards").transform.GetChild(0).Find("ItemLabel").GetComponent<UILabel>().text);
			Assert.Equal("未满足", Text(charm + "RewardBtn/Label"));
			Assert.False(Find(charm + "RewardBtn").GetComponent<BoxCollider>().enabled);

			Click(charm + "CharmRankBtn");
			string rank = "UILayer/CharmRankModulePrefab(Clone)/CharmRank/";
			Until(() => Find(rank + "PageLabel") != null && Text(rank + "PageLabel") == "1/1");
			Transform first = Find(rank + "ScrollView/Grid").transform.GetChild(0);
			Assert.Equal("花满楼", first.Find("NameLabel").GetComponent<UILabel>().text);
			Assert.Equal("12", first.Find("CharmLabel").GetComponent<UILabel>().text);
			Assert.False(Find(rank + "ScrollView/Grid").transform.GetChild(1).gameObject.activeSelf);
			UICamera.Click(first.Find("AddFriendBtn").gameObject);
			Until(() => star.mails.Exists(m => m.type == com.obrevel.xy.modules.mail.dto.MailDto.MailType_Invite));
			Until(() => TipShown("成功邀请玩家:花满楼"));
			UICamera.Click(first.Find("AddFriendBtn").gameObject);
			Until(() => TipShown("已经邀请过花满楼"));
			Assert.Single(star.mails.FindAll(m => m.type == com.obrevel.xy.modules.mail.dto.MailDto.MailType_Invite));
		}
	}

	/// <summary>The new role's treasure map used from the packet leads to the city's treasure: the main UI's treasure entry shows the
	/// scene; the eye-stone dig is refused without a stone; walked to the spot, the dig uses the map up and gives the
	/// treasure (500 silver, an iron ore).</summary>
	[Fact]
	public void TreasureMapLeadsToATreasureThatIsDugAtItsSpot()
	{
		EnterCity("treasure1", "云天行");
		GameServer.PlayerState p = GameServer.GameServerStub.PlayerOnline("云天行");
		Until(() => p.bagStarted);
		Assert.Equal(1, p.BagCount(21004));   // a new role's packet holds a map
		int iron = p.BagCount(21008);
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/6/5_Packet");
		string packet = "UILayer/NewMainModulePrefab(Clone)/TabViewContainer/ContentLocator/PacketNavigatorContentPane(Clone)/";
		Until(() => Find(packet + "ItemsPanel/UITable/ItemCell_21004") != null);
		Click(packet + "ItemsPanel/UITable/ItemCell_21004");
		Click(packet + "UseButton");
		string treasure = MAIN + "TopLeftAnchor/BuffPane/Table/Treasure";
		Until(() => Find(treasure + "/SceneName") != null);
		Assert.Equal("主城", Text(treasure + "/SceneName"));
		Assert.True(TipShown("宝藏在中州的主城"));
		Assert.Single(p.treasures);

		Click(treasure + "/TTYBtn");
		Until(() => TipShown("需要天眼石"));
		Assert.Equal(1, p.BagCount(21004));

		Input.mousePosition = LayerManager.Instance.getWorldCamera().WorldToScreenPoint(new Vector3(40f, 0f, 20f));
		Input.SetMouseButton(0, true);
		FrameLoop.Tick(1f / 30f);
		Input.SetMouseButton(0, false);
		Until(() => Text(treasure + "/SceneName") == "挖宝");
		Click(treasure);
		Until(() => Find(treasure) == null);
		Assert.Equal(0, p.BagCount(21004));
		Assert.Equal(iron + 1, p.BagCount(21008));
		Assert.Equal(1500, p.silver);
		Assert.Empty(p.treasures);
	}

	/// <summary>The arena shows its rank reward for the role's rank (the only role: first); taking it gives the rank's
	/// items and the button goes; a second take the same day is refused.</summary>
	[Fact]
	public void ArenaRankRewardIsTakenOnceADay()
	{
		EnterCity("rank1", "云天行");
		GameServer.PlayerState p = GameServer.GameServerStub.PlayerOnline("云天行");
		Until(() => p.bagStarted && !UIManager.UILOCK);
		int iron = p.BagCount(21008);
		Click(MAIN + "BottomLeftAnchor/MainBtn/ActivityGroup/Dongfu");
		string cave = "UILayer/NewMainModulePrefab(Clone)/TabViewContainer/ContentLocator/DongfuContainer(Clone)/";
		Until(() => Find(cave + "dyc_button") != null);
		Until(() => ChallengeUIInfoModel.Instance.GetChallengeDto() != null);
		Click(cave + "dyc_button");
		string arena = "UILayer/ChallengePrefab(Clone)/ChallengeContentPane/";
		Until(() => Find(arena + "RewardButton") != null);
		Click(arena + "RewardButton");
		Until(() => Find(arena + "RewardButton") == null);
		Assert.Equal(3000, p.silver);
		Assert.Equal(iron + 5, p.BagCount(21008));
		string refused = null;
		ServiceRequestAction.requestServer(com.obrevel.xy.services.RankService.receive(1), "", null, e => refused = e.message);
		Until(() => refused != null);
		Assert.Equal("今日奖励已领取", refused);
	}

	/// <summary>The online-bonus button counts down to the first bonus (a click before is refused), then takes it: silver,
	/// and the countdown to the next.</summary>
	[Fact]
	public void OnlineBonusIsTakenOnceItsTimeIsUp()
	{
		EnterCity("online1", "云天行");
		GameServer.PlayerState p = GameServer.GameServerStub.PlayerOnline("云天行");
		string button = MAIN + "TopRightAnchor/ActivityGroup/6_OnLineRewardBtn";
		Until(() => Find(button) != null && p.onlineBonusSession != null);
		Click(button);
		Until(() => ShowsTip("倒计时结束才可以领取奖励"));
		Until(() => Text(button + "/TimeLabel") == "领奖" && (System.DateTime.UtcNow - p.onlineBonusFrom).TotalSeconds >= 10);
		int silver = p.silver;
		Click(button);
		Until(() => p.onlineBonusTaken == 1 && Text(button + "/TimeLabel") != "领奖");
		Until(() => Text(MAIN + "TopLeftAnchor/PlayerInfoPane/SilverLabel") == (silver + 200).ToString());
	}

	/// <summary>The upgrade-reward button shows the next reward's grade; below it a click only tells what it asks; at grade 2
	/// it takes the reward (iron and silver) and shows the next grade's; the same grade again is refused.</summary>
	[Fact]
	public void UpgradeRewardIsTakenOnceItsGradeIsReached()
	{
		EnterCity("grade1", "云天行");
		GameServer.PlayerState p = GameServer.GameServerStub.PlayerOnline("云天行");
		Until(() => p.bagStarted);
		string button = MAIN + "TopLeftAnchor/UpgradeRewardButton";
		Until(() => Find(button + "/RewardInfo") != null && Text(button + "/RewardInfo") == "2级");
		Click(button);
		Until(() => ShowsTip("角色达到2级可领取精铁矿与银币"));
		ServiceRequestAction.requestServer(com.obrevel.xy.services.GmService.execute("#add_player_exp 150"));
		Until(() => PlayerModel.Instance.GetPlayerGrade() == 2 && Find(button + "/RewardInfo") == null);
		int silver = p.silver, iron = p.BagCount(21008);
		Click(button);
		Until(() => Find(button + "/RewardInfo") != null && Text(button + "/RewardInfo") == "5级");
		Assert.Equal(silver + 1000, p.silver);
		Assert.Equal(iron + 2, p.BagCount(21008));
		string refused = null;
		ServiceRequestAction.requestServer(com.obrevel.xy.services.GradeRewardService.gradeReward(2), "", null, e => refused = e.message);
		Until(() => refused != null);
		Assert.Equal("该等级奖励已经领取过了", refused);
	}
}
