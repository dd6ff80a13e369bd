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
		// The world's first-entry call that puts the button up may come before the main UI has started to listen (the
		// frame order decides); it is made again once the main UI listens, and does nothing if it already ran.
		Until(() => ActivityTipsModel.Instance.OnUpdateActivityTipsItemCallBack != null);
		ActivityTipsModel.Instance.UpdateActivityTipsItemView();
		Until(() => Find(MAIN + "TopRightAnchor/ActivityGroup/7_ActivityTipsBtn") != null);
		Click(MAIN + "TopRightAnchor/ActivityGroup/7_ActivityTipsBtn");
		Until(() => Find(TIPS + "Grid") != null && Find(TIPS + "Grid").transform.childCount == 2);
		Click(TIPS + "Grid/ActivityTipsItem(Clone)");
		Until(() => Find("UILayer/ActivityTipsPanelPrefab(Clone)/Panel/TitleLabel") != null);
		Assert.Equal("登录有礼", Text("UILayer/ActivityTipsPanelPrefab(Clone)/Panel/TitleLabel"));
		Assert.Equal("活动期间登录游戏即可在活动界面领取银两。", Text("UILayer/ActivityTipsPanelPrefab(Clone)/Panel/ContentLabel"));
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
		Assert.Equal("江湖初见", Text(journal + "List/Table/chapter_2301/Title"));
		Assert.Equal("初入江湖", Text(journal + "List/Table/chapter_2301_0000000001/Title"));
		Assert.Equal("你来到了主城，一段旅程由此开始。", Text(journal + "Content/Grid/0000000001/UILabel"));
		Assert.NotNull(Find(journal + "List/Table/chapter_2301_0000000001").GetComponent<BoxCollider>());
		Assert.Null(Find(journal + "List/Table/chapter_2301_0000000002").GetComponent<BoxCollider>());
	}
}
