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
		Until(() => (cell = FunctionCell(label)) != null);
		UICamera.Click(cell);
	}

	static GameObject FunctionCell(string label)
	{
		GameObject anchor = Find(DIALOGUE + "FunctionCellAnchor");
		if (anchor == null) return null;
		foreach (Transform cell in anchor.transform)
		{
			Transform button = cell.Find("Button");
			if (button != null && button.GetComponentInChildren<UILabel>().text == label) return button.gameObject;
		}
		return null;
	}

	static PlayerMissionDto Mine(int missionId)
	{
		return MissionManager.Instance.GetMinssionModel().GetPlayerMissionDto(missionId);
	}

	[Fact]
	public void BountyBoardAcceptsAnOrderAndRefusesARefreshWithoutGold()
	{
		EnterCity("b1", "悬赏一");
		NpcFunction(17003, "悬赏任务");
		Until(() => Find(BOARD + "MissionTable/1/ActionBtn") != null);
		Assert.Equal("[549686]揭榜次数：[-] 0/3", Text(BOARD + "CountLabel"));
		Assert.Equal(3, Find(BOARD + "MissionTable").transform.childCount);
		Assert.Equal("接受任务", Text(BOARD + "MissionTable/1/ActionBtn/Label"));
		BountyMissionsItem first = Find(BOARD + "MissionTable/1").GetComponent<BountyMissionsItem>();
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
		Assert.Equal(missionId, Find(BOARD + "MissionTable/1").GetComponent<BountyMissionsItem>()._playerCycleRefreshMissonDto.missionId);
	}
}
