/*
 * Drives the client through the resource download panel and the journal. It clicks UI objects by
 * their hierarchy paths and waits with Until for the screen, the player model or a server reply to
 * change. OpenFromSettings is the shared route to the panel: main menu, System tab, account tab,
 * download button, then a wait for the first section row. ChapterTests reuses it and PANEL. Each
 * test enters the city with its own account.
 */
using com.obrevel.xy.services;
using Xunit;

// Group U: the resource download panel, opened from the settings.
public class DownloadTests : Play
{
	const string MAIN = "UILayer/MainUI(Clone)/MainUIObject/";
	const string TAB = "UILayer/NewMainModulePrefab(Clone)/TabViewContainer/";
	public const string PANEL = "UILayer/DownloadPanelPrefab(Clone)/";

	/// <summary>The settings' management tab's download button opens the panel.</summary>
	public static void OpenFromSettings()
	{
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/3/4_Player");
		Until(() => Find(TAB + "TabBar(Clone)") != null);
		for (int i = 0; i < 5; i++) UnityEngine.FrameLoop.Tick(1f / 30f);
		Click(TAB + "TabBarGroup/TabBar/System(Clone)");
		Until(() => Find(TAB + "TabBar(Clone)/4TabButton_Tab_Sys_Account") != null);
		Click(TAB + "TabBar(Clone)/4TabButton_Tab_Sys_Account");
		Until(() => Find(TAB + "ContentLocator/SystemAccountContentPanePrefab(Clone)/DownloadBtn") != null);
		Click(TAB + "ContentLocator/SystemAccountContentPanePrefab(Clone)/DownloadBtn");
		// The panel counts as open only once its grid holds a section row.
		Until(() => Find(PANEL + "SectionGrid/downloadItem(Clone)") != null);
	}

	[Fact]
	public void PanelFromTheSettingsShowsTheSectionsAndTakesASectionReward()
	{
		EnterCity("d1", "下载一");
		OpenFromSettings();
		// Opening the panel closes the main menu it was reached from.
		Assert.Null(Find("UILayer/NewMainModulePrefab(Clone)"));
		// Local assets: all present, every section done.
		Assert.Equal("100.0%", Text(PANEL + "AllResProcess"));
		Assert.Equal("元宝x20", Text(PANEL + "ItemCell/Name"));
		UnityEngine.Transform grid = Find(PANEL + "SectionGrid").transform;
		Assert.Equal(3, grid.childCount);
		string row = PANEL + "SectionGrid/" + grid.GetChild(0).name + "/";
		Assert.Equal("主城资源", Text(row + "ResInfo"));
		Assert.Equal("完成", Text(row + "LoadingInfo"));
		Assert.Equal("银币x500", Text(row + "ItemCell/Name"));

		Click(row + "RewardBtn");
		// Waiting for 1500 expects the role's silver to stand at 1000 before the 500-silver reward
		// is added.
		Until(() => PlayerModel.Instance.GetPlayer().wealth.silver == 1500);
		// The grid is looked up again on each check, and the taken reward's button is hidden
		// rather than removed.
		Until(() => !Find(PANEL + "SectionGrid").transform.GetChild(0).Find("RewardBtn").gameObject.activeSelf);
		Click(PANEL + "CloseBtn");
		Until(() => Find(PANEL) == null);
		Assert.NotNull(Find(MAIN + "TopLeftAnchor/PlayerInfoPane"));
	}
}

// Group M: chapters of the journal and the section rewards.
public class ChapterTests : Play
{
	const string MAIN = "UILayer/MainUI(Clone)/MainUIObject/";

	[Fact]
	public void SectionRewardIsTakenOnceNotTwice()
	{
		EnterCity("d2", "下载二");
		DownloadTests.OpenFromSettings();
		Click(DownloadTests.PANEL + "AllResRewardBtn");
		Until(() => Text(DownloadTests.PANEL + "AllResRewardBtn/Label") == "已领取");
		Until(() => PlayerModel.Instance.GetPlayer().wealth.gold == 20 && PlayerModel.Instance.GetPlayer().wealth.silver == 2000);
		// Once taken, the all-resources button no longer takes clicks, since its collider is off.
		Assert.False(Find(DownloadTests.PANEL + "AllResRewardBtn").GetComponent<UnityEngine.BoxCollider>().enabled);

		string refused = null;
		// A reward request for 10000 goes straight to the server, past the UI, and the failure
		// callback keeps its message.
		ServiceRequestAction.requestServer(SectionService.reward(10000), string.Empty, null, e => refused = e.message);
		Until(() => refused != null);
		Assert.Equal("当前奖励已经领取", refused);
		// The refused request leaves the gold at 20.
		Assert.Equal(20, PlayerModel.Instance.GetPlayer().wealth.gold);
	}

	[Fact]
	public void JournalChapterHeaderFoldsAndUnfoldsItsEntries()
	{
		EnterCity("j2", "章节二");
		Click(MAIN + "BottomLeftAnchor/JournalButton");
		string list = "UILayer/JournalPrefab(Clone)/Journal/List/Table/";
		Until(() => Find(list + "chapter_0000002301_0000000001") != null);
		// The header's PlayIcon shows sprite x while its entries are listed and s once they are
		// folded away.
		Until(() => Find(list + "chapter_0000002301/PlayIcon").GetComponent<UISprite>().spriteName == "x");
		Click(list + "chapter_0000002301");
		Until(() => Find(list + "chapter_0000002301_0000000001") == null);
		Until(() => Find(list + "chapter_0000002301/PlayIcon").GetComponent<UISprite>().spriteName == "s");
		Click(list + "chapter_0000002301");
		Until(() => Find(list + "chapter_0000002301_0000000001") != null);
	}
}
