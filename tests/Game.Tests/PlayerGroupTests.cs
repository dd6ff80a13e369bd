using UnityEngine;
using Xunit;

// Group U through the game as the start joins it: the player tab, the settings tabs, the test window's GM commands.
public class PlayerGroupTests : Play
{
	const string MAIN = "UILayer/MainUI(Clone)/MainUIObject/";
	const string MENU = "UILayer/NewMainModulePrefab(Clone)/TabViewContainer/";
	const string TEST = "UILayer/TestModulePrefab(Clone)/";

	/// <summary>Opens the test window from the main UI and sends a GM command.</summary>
	static void Gm(string command)
	{
		if (Find(TEST + "Command") == null) Click(MAIN + "TopLeftAnchor/PlayerInfoPane/TestBtn");
		Type(TEST + "Command", command);
		Click(TEST + "SubmitBtn");
	}

	/// <summary>Clicks, then runs the frames a user waits before the next click (the screen's Start runs).</summary>
	static void ClickAndWait(string path)
	{
		Click(path);
		for (int i = 0; i < 5; i++) FrameLoop.Tick(1f / 30f);
	}

	static string TipText()
	{
		GameObject tip = Find("UILayer/TipLabelPrefab(Clone)");
		return tip != null ? tip.GetComponent<UILabel>().text : null;
	}

	// The test window's GM command adds gold, which the main UI shows, and exp, whose grade 10 brings its title; a
	// command the server doesn't know is refused.
	[Fact]
	public void GmCommandAddsGoldAndUnknownOneIsRefused()
	{
		EnterCity("u4gm", "测试员");
		Gm("#add_gold 500");
		Until(() => Text(MAIN + "TopLeftAnchor/PlayerInfoPane/GoldLabel") == "500");
		Gm("#add_player_exp 200000");
		Until(() => TipShown("获得新称号：【小有所成】"));
		Assert.True(PlayerModel.Instance.GetPlayerGrade() >= 10);
		Gm("#add_gold many");
		Until(() => TipShown("Gm Cmd Error:"));
		Assert.Equal(500, PlayerModel.Instance.GetPlayer().wealth.gold);
	}

	// The tips tab's switch is sent to the server when the tab is left; the other tab's switch is kept locally.
	[Fact]
	public void SettingsSwitchesAreKept()
	{
		EnterCity("u3set", "设置员");
		ClickAndWait(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/3/4_Player");
		ClickAndWait(MENU + "TabBarGroup/TabBar/System(Clone)");
		ClickAndWait(MENU + "TabBar(Clone)/3TabButton_Tab_Sys_Tips");
		Assert.True(PlayerModel.Instance.getPlayerConfigDto().challengeInviteEnable);
		ClickAndWait(MENU + "ContentLocator/SystemTipsContentPanePrefab(Clone)/ChallengeSwitch");
		ClickAndWait(MENU + "TabBar(Clone)/2TabButton_Tab_Sys_Other");
		Until(() => !PlayerModel.Instance.getPlayerConfigDto().challengeInviteEnable);

		bool shown = SystemSetting.ShowPlayer;
		ClickAndWait(MENU + "ContentLocator/SystemSetOtherContentPanePrefab(Clone)/PlayerSwitch");
		Assert.Equal(!shown, SystemSetting.ShowPlayer);
		ClickAndWait(MENU + "ContentLocator/SystemSetOtherContentPanePrefab(Clone)/PlayerSwitch");
		Assert.Equal(shown, SystemSetting.ShowPlayer);
	}

	// The player tab shows the role; renaming takes a free name for the rename card's price in gold; a name too short
	// is refused by the window, a name another role holds by the server.
	[Fact]
	public void PlayerTabShowsRoleAndRenameTakesAFreeName()
	{
		EnterCity("u1name", "旧名字");
		Gm("#add_gold 300");
		Until(() => PlayerModel.Instance.GetPlayer().wealth.gold == 300);
		Click(TEST + "CloseBtn");
		ClickAndWait(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/3/4_Player");
		const string INFO = MENU + "ContentLocator/PlayerInfoContentPane(Clone)/";
		Assert.Equal("旧名字", Text(INFO + "Namelbl"));
		Assert.Equal("1", Text(INFO + "Lvlbl"));

		using (OtherClient other = new OtherClient())
		{
			other.MakeRole("u1other", "占名者");
		}
		ClickAndWait(INFO + "ChangeNameBtn");
		const string RENAME = "UILayer/PlayerChangeName(Clone)/";
		Type(RENAME + "NameInput", "甲");
		Click(RENAME + "SureBtn");
		Assert.Equal("只能是4-8个字符", Text(RENAME + "ErrorLabel"));
		Type(RENAME + "NameInput", "占名者");
		Click(RENAME + "SureBtn");
		Until(() => TipShown("角色名已被使用"));
		Until(() => Find("UILayer/PlayerChangeName(Clone)") == null);

		ClickAndWait(INFO + "ChangeNameBtn");
		Type(RENAME + "NameInput", "新名字");
		Click(RENAME + "SureBtn");
		Until(() => Text(INFO + "Namelbl") == "新名字");
		Until(() => PlayerModel.Instance.GetPlayer().wealth.gold == 200);
	}

	// The talent tab is not in the player section below the grade its talents ask for; reaching it puts up the talent
	// guide icon, which opens the menu on the talent tab.
	[Fact]
	public void TalentTabOpensFromItsGuideOnceTheGradeIsReached()
	{
		EnterCity("u2talent", "修炼者");
		ClickAndWait(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/3/4_Player");
		Assert.Null(Find(MENU + "TabBar(Clone)/2TabButton_Tab_Player_Talent"));
		Assert.Null(Find(MENU + "TabBar(Clone)/1TabButton_Tab_Player_Talent"));
		ClickAndWait(MENU + "ClosePanel/CloseButton");

		Gm("#add_player_exp 3000");
		Until(() => PlayerModel.Instance.GetPlayer().grade == 5);
		Until(() => Find("UILayer/MainUI(Clone)/GuideUIAnchor/GuideTalent(Clone)") != null);
		Click(TEST + "CloseBtn");
		ClickAndWait("UILayer/MainUI(Clone)/GuideUIAnchor/GuideTalent(Clone)");
		Until(() => Find(MENU + "ContentLocator/TalentContainer(Clone)/TalentItem/Label") != null);
		Assert.Equal("Tab_Player_Talent", ProxyMainModule.CurrTabType);
	}

	// The 镖头's gift-code function opens the code window; a known code puts its gift in the bag, once a role; an
	// unknown code is refused.
	[Fact]
	public void GiftCodeFromTheNpcGivesItsGiftOnce()
	{
		EnterCity("u4code", "兑换者");
		Until(() => !UIManager.UILOCK);
		GameServer.PlayerState role = GameServer.GameServerStub.PlayerOnline("兑换者");
		int had = role.BagCount(21007);
		const string WIN = "UILayer/AuthcodeWin(Clone)/";
		bool given = false;
		foreach (string code in new string[] { "XINSHOU2026", "XINSHOU2026", "NOSUCHCODE" })
		{
			(WorldManager.Instance.GetWorldView().GetNpcView().GetNpcUnit(17003) as TriggerNpcUnit).DoTrigger();
			Until(() => Find("UILayer/NpcDialogue(Clone)/Dialogue/FunctionCellAnchor") != null && Find(WIN) == null);
			GameObject cell = null;
			Until(() => (cell = FunctionCell("激活码")) != null);
			UICamera.Click(cell);
			Until(() => Find(WIN + "CodeInput") != null);
			Type(WIN + "CodeInput", code);
			Click(WIN + "GainBtn");
			Until(() => Find("UILayer/AuthcodeWin(Clone)") == null);
			// the second use of the code waits for its own answer, not the first one's tip still standing
			if (code == "XINSHOU2026") Until(() => TipShown(given ? "已领取过该礼包" : "领取礼品成功"));
			given = true;
		}
		Until(() => TipShown("激活码无效"));
		Assert.Equal(had + 1, role.BagCount(21007));
	}

	/// <summary>The dialogue's function cell whose label reads text.</summary>
	static GameObject FunctionCell(string text)
	{
		foreach (UILabel label in Find("UILayer/NpcDialogue(Clone)/Dialogue/FunctionCellAnchor").GetComponentsInChildren<UILabel>())
		{
			if (label.text.Contains(text)) return label.transform.parent.gameObject;
		}
		return null;
	}
}
