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

	// U4: the test window's GM command adds gold, which the main UI shows; a command the server doesn't know is refused.
	[Fact]
	public void GmCommandAddsGoldAndUnknownOneIsRefused()
	{
		EnterCity("u4gm", "测试员");
		Gm("#add_gold 500");
		Until(() => Text(MAIN + "TopLeftAnchor/PlayerInfoPane/GoldLabel") == "500");
		Gm("#add_gold many");
		Until(() => TipShown("Gm Cmd Error:"));
		Assert.Equal(500, PlayerModel.Instance.GetPlayer().wealth.gold);
	}

	// U3: the tips tab's switch is sent to the server when the tab is left; the other tab's switch is kept locally.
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

	// U1: the player tab shows the role; renaming takes a free name for the rename card's price in gold; a name too short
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
}
