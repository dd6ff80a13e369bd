/*
 * Drives the bounty board and the daily cycle missions through the client's own UI and its
 * requests to the game server. The helpers trigger an NPC unit as if the hero had arrived, then
 * wait for its dialogue to list the function or mission cell whose label matches, and click that
 * cell. Mine reads the client's mission model, so assertions on it see only what the server has
 * already pushed back. AcceptedLine opens the mission panel and closes it again, so it can be
 * called between other steps without leaving the panel open.
 */
using com.obrevel.xy.modules.mission.dto;
using UnityEngine;
using Xunit;

// Group M: the bounty board and the daily cycle missions.
public class CycleMissionTests : Play
{
	const string MAIN = "UILayer/MainUI(Clone)/MainUIObject/";
	const string DIALOGUE = "UILayer/NpcDialogue(Clone)/Dialogue/";
	const string BOARD = "UILayer/BountyMissionsInfoView(Clone)/";

	/// <summary>The hero reaches the NPC and clicks the function cell of that label in its dialogue.</summary>
	static void NpcFunction(int npcId, string label)
	{
		(WorldManager.Instance.GetWorldView().GetNpcView().GetNpcUnit(npcId) as TriggerNpcUnit).DoTrigger();
		GameObject cell = null;
		// The assignment inside the wait keeps the cell that was found, so the click goes to that
		// same object rather than to a second search.
		Until(() => (cell = FunctionCell(label)) != null);
		UICamera.Click(cell);
	}

	static GameObject FunctionCell(string label)
	{
		// Null until the dialogue has been built, which makes the caller's wait keep polling
		// instead of failing.
		GameObject anchor = Find(DIALOGUE + "FunctionCellAnchor");
		if (anchor == null) return null;
		foreach (Transform cell in anchor.transform)
		{
			Transform button = cell.Find("Button");
			// Only the first UILabel under each "Button" child is compared, and the match must be
			// exact, colour codes included.
			if (button != null && button.GetComponentInChildren<UILabel>().text == label) return button.gameObject;
		}
		return null;
	}

	static PlayerMissionDto Mine(int missionId)
	{
		// Returns null for a mission the role does not hold, so callers test for null before
		// reading its status.
		return MissionManager.Instance.GetMinssionModel().GetPlayerMissionDto(missionId);
	}

	[Fact]
	public void BountyBoardAcceptsAndFinishesAnOrderAndRefusesARefreshWithoutGold()
	{
		EnterCity("b1", "悬赏一");
		NpcFunction(17003, "悬赏任务");
		Until(() => Find(BOARD + "MissionTable/1/ActionBtn") != null);
		Assert.Equal("[549686]揭榜次数：[-] 0/3", Text(BOARD + "CountLabel"));
		Assert.Equal(3, Find(BOARD + "MissionTable").transform.childCount);
		Assert.Equal("接受任务", Text(BOARD + "MissionTable/1/ActionBtn/Label"));
		BountyMissionsItem first = Find(BOARD + "MissionTable/1").GetComponent<BountyMissionsItem>();
		// The first row's mission id is kept so the failed refresh below can be shown to have left
		// that row unchanged.
		int missionId = first._playerCycleRefreshMissonDto.missionId;
		Assert.Contains("悬赏：", Text(BOARD + "MissionTable/1/Content"));

		Click(BOARD + "MissionTable/1/ActionBtn");
		Until(() => Text(BOARD + "MissionTable/1/State") == "[3fe1f0]进行中");
		Assert.Equal("立即完成", Text(BOARD + "MissionTable/1/ActionBtn/Label"));
		Assert.Equal(PlayerMissionDto.PlayerMissionStatus_Progress, Mine(missionId).status);
		Assert.True(Find(BOARD + "GiveUpBtn").activeSelf);

		// A refresh costs gold the new role lacks: the recharge prompt, nothing drawn.
		Click(BOARD + "RefreshBtn");
		Until(() => Find("UILayer/ConfirmWindow(Clone)/InfoLabel") != null);
		Assert.Equal("需要10元宝,您的元宝数量不足，是否立即进行充值？", Text("UILayer/ConfirmWindow(Clone)/InfoLabel"));
		// The row still holds the same mission, so nothing was drawn when the gold ran short.
		Assert.Equal(missionId, Find(BOARD + "MissionTable/1").GetComponent<BountyMissionsItem>()._playerCycleRefreshMissonDto.missionId);
		Click("UILayer/ConfirmWindow(Clone)/CancelButton");

		// With gold the order is finished at once: done on the board and counted.
		ServiceRequestAction.requestServer(com.obrevel.xy.services.GmService.execute("#add_gold 100"));
		Until(() => PlayerModel.Instance.GetPlayer().wealth.gold == 100);
		Click(BOARD + "MissionTable/1/ActionBtn");
		Until(() => Find("UILayer/ConfirmWindow(Clone)/OkButton") != null);
		Click("UILayer/ConfirmWindow(Clone)/OkButton");
		Until(() => Text(BOARD + "CountLabel") == "[549686]揭榜次数：[-] 1/3");
		Assert.False(Find(BOARD + "MissionTable/1").GetComponent<BountyMissionsItem>().immedFinishBtn.gameObject.activeSelf);
		// The 100 gold drops to 80, so finishing the order at once has cost 20 gold.
		Until(() => PlayerModel.Instance.GetPlayer().wealth.gold == 80);
	}

	const string PANEL = "UILayer/SingleDailyMissionPanel(Clone)/";

	/// <summary>The hero reaches the NPC; its dialogue's mission cell of that name (or action) is clicked.</summary>
	static void MissionCell(int npcId, string text)
	{
		(WorldManager.Instance.GetWorldView().GetNpcView().GetNpcUnit(npcId) as TriggerNpcUnit).DoTrigger();
		GameObject cell = null;
		Until(() => (cell = CellOf(text)) != null);
		UICamera.Click(cell);
	}

	static GameObject CellOf(string text)
	{
		GameObject anchor = Find(DIALOGUE + "MissionCellAnchor");
		if (anchor == null) return null;
		foreach (Transform cell in anchor.transform)
		{
			foreach (UILabel label in cell.GetComponentsInChildren<UILabel>())
			{
				// A match on any label in the cell returns that cell's "Sprite (missionCell)"
				// child, which is what the dialogue clicks.
				if (label.text == text) return cell.Find("Sprite (missionCell)").gameObject;
			}
		}
		return null;
	}

	static bool Listed(string text)
	{
		// False while the accept tab's table has not been built, so the wait polls until it has.
		GameObject table = Find(PANEL + "ContentPanel/PlayerAcceptAboutMissionInfo(Clone)/Table");
		if (table == null) return false;
		foreach (UILabel label in table.GetComponentsInChildren<UILabel>())
		{
			if (label.text == text) return true;
		}
		return false;
	}

	static string AcceptedLine()
	{
		Click(MAIN + "MissionGuideAnchor/MissionBtn/Button");
		string label = PANEL + "ContentPanel/PlayerMissionWorkInfo(Clone)/TaskPanel/PlayerAcceptedItem(Clone)/MainLabel";
		Until(() => Find(label) != null);
		string text = Text(label);
		Click(PANEL + "CloseBtn");
		return text;
	}

	[Fact]
	public void CycleMissionFromTheConstableIsDoneAtTheChiefAndItsRingAdvances()
	{
		EnterCity("c1", "巡捕一");
		Click(MAIN + "MissionGuideAnchor/MissionBtn/Button");
		Until(() => Find(PANEL + "TabPanel/TabBar/2TabButton_Tab_Daily_AcceptAboutTask") != null);
		Click(PANEL + "TabPanel/TabBar/2TabButton_Tab_Daily_AcceptAboutTask");
		Until(() => Listed("[f8c460]【循环】巡捕 (0/10)"));
		Click(PANEL + "CloseBtn");

		MissionCell(1803, "领取任务");
		Until(() => Mine(1803001) != null && Mine(1803001).status == PlayerMissionDto.PlayerMissionStatus_Progress);
		Assert.Equal("[f8c460]【巡捕】：巡城[-] (1/10)", AcceptedLine());

		// One of the type in hand: no second one.
		string refused = null;
		// The error callback sets refused only when the server turns the request down, and the
		// wait below depends on that.
		ServiceRequestAction.requestServer(com.obrevel.xy.services.MissionService.accept(1803002), string.Empty, null, e => refused = e.message);
		Until(() => refused != null);
		Assert.Equal("已有同类循环任务", refused);

		MissionCell(1801, "巡城");
		// Submitted: silver paid, the progress told, and the ring's next mission taken from the constable.
		Until(() => Mine(1803002) != null && Mine(1803002).status == PlayerMissionDto.PlayerMissionStatus_Progress);
		// The silver changes only once the submission is paid, so this wait also covers the reward
		// arriving.
		Until(() => PlayerModel.Instance.GetPlayer().wealth.silver == 1050);
		Assert.Equal(1, MissionManager.Instance.GetMinssionModel().GetCycleSubmitCount(1));
		Click(DIALOGUE + "CloseButton");
		// The ring count moves from 1/10 to 2/10 because the next mission was taken automatically.
		Assert.Equal("[f8c460]【巡捕】：查访[-] (2/10)", AcceptedLine());
	}

	static bool AtChief()
	{
		// Checking for the label first keeps Text from being read on a dialogue that is not open.
		return Find(DIALOGUE + "NameLabel") != null && Text(DIALOGUE + "NameLabel") == "村长";
	}

	[Fact]
	public void CycleMissionsConditionNamesTheChiefAndItsTrackButtonWalksToHim()
	{
		EnterCity("c2", "巡捕二");
		MissionCell(1803, "领取任务");
		// Taken: the hero is led to the chief, and from the constable's place the list's track button leads there again.
		Until(AtChief);
		Click(DIALOGUE + "CloseButton");
		// The path left by the accept step is cleared, so the path NPC checked at the end can only
		// have come from the track button.
		MissionGuidePathFinder.Instance.ClearNpcPath();
		Vector3 constable = new Vector3(32, 0, 14);
		WorldManager.Instance.GetHeroView().GetComponent<PlayerView>().WalkToPoint(constable);
		// A tolerance of 1 unit allows for the walk stopping close to the point rather than on it.
		Until(() => Vector3.Distance(WorldManager.Instance.GetHeroView().transform.position, constable) < 1);
		Click(MAIN + "MissionGuideAnchor/MissionBtn/Button");
		string accepted = PANEL + "ContentPanel/PlayerMissionWorkInfo(Clone)/TaskPanel/PlayerAcceptedItem(Clone)/";
		Until(() => Find(accepted + "TrackBtn") != null);
		Assert.Equal("[ffffff]与村长对话[-]", Text(accepted + "Condition/ConditionLabel"));
		Click(accepted + "TrackBtn");
		Until(AtChief);
		// 1801 is the NPC where the first submission takes place, so the track button leads to
		// that same NPC.
		Assert.Equal(1801, MissionGuidePathFinder.Instance.GetPathNpc().id);
	}
}
