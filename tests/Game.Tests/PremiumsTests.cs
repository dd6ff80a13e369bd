using System.Collections.Generic;
using System.Linq;
using Xunit;

// The premiums view through the game: a copy whose fall group is drawn as cards deals them with the report of the
// battle that passes it.
public class PremiumsTests : Play
{
	const string VIEW = "UILayer/PremiumsView(Clone)/";
	const string FIGHT = "UILayer/BattleSceneUIPrefab(Clone)/Anchor-Right/InstructionPanel/BattleButton";

	/// <summary>The cards of 藏宝洞's fall group (FallGroup 2301): item id and count.</summary>
	static readonly Dictionary<int, int> Cards = new Dictionary<int, int> { { 20501, 1 }, { 21008, 3 }, { 22002, 2 }, { 22003, 1 }, { 22001, 5 } };

	static INpcUnit Npc(int id)
	{
		Until(() => WorldManager.Instance.GetNpcView() != null && WorldManager.Instance.GetNpcView().GetNpcUnit(id) != null);
		return WorldManager.Instance.GetNpcView().GetNpcUnit(id);
	}

	[Fact]
	public void CopyPassedDealsItsCardsAndTheFirstIsFreeTheNextNeedsGold()
	{
		EnterCity("draw1", "翻牌客");
		// 藏宝洞守门人 reached: his copy's panel; challenge, then its one monster (reached) fought out
		(Npc(23002) as TriggerNpcUnit).DoTrigger();
		Until(() => Find("UILayer/PlayerCopyContent(Clone)/ChallengeBtn") != null && Text("UILayer/PlayerCopyContent(Clone)/RemainSumLbl") != "");
		Click("UILayer/PlayerCopyContent(Clone)/ChallengeBtn");
		((MonsterUnit)Npc(23011)).DoTrigger();
		Until(() => Find(FIGHT) != null && BattleManager.Instance.GetBattleController().battleState == BattleController.BattleSceneStat.BATTLE_READY);
		while (Find("UILayer/GameReportPrefab(Clone)") == null)
		{
			Click(FIGHT);
			for (int i = 0; i < 5; i++) UnityEngine.FrameLoop.Tick(1f / 30f);
			Until(() => Find("UILayer/GameReportPrefab(Clone)") != null || BattleManager.Instance.GetBattleController().battleState == BattleController.BattleSceneStat.BATTLE_READY);
		}

		// the report closes by itself into the cards the server dealt from the group's fall items
		Until(() => Find(VIEW + "BeginBtn") != null);
		string[] names = Enumerable.Range(1, 5).Select(i => Text(VIEW + "Items/Item" + i + "/Content/NameLbl")).OrderBy(n => n).ToArray();
		Assert.Equal(Cards.Keys.Select(id => DataCache.getDtoByCls<cn.gecko.player.data.GeneralItem>(id).name).OrderBy(n => n).ToArray(), names);
		Assert.Equal("10元宝刷新", Text(VIEW + "RefreshBtn/Label"));
		Dictionary<int, int> before = Cards.Keys.ToDictionary(id => id, id => PacketModel.Instance.getPropNumByID(id));

		// begun: the cards turn face down; the first pick is free and puts its card in the bag
		Click(VIEW + "BeginBtn");
		Until(() => Find(VIEW + "Items/Item3/Content") == null);
		Click(VIEW + "Items/Item3");
		Until(() => Find(VIEW + "Items/Item3/Content/NameLbl") != null);
		int got = Cards.Keys.Single(id => DataCache.getDtoByCls<cn.gecko.player.data.GeneralItem>(id).name == Text(VIEW + "Items/Item3/Content/NameLbl"));
		Until(() => PacketModel.Instance.getPropNumByID(got) == before[got] + Cards[got]);
		Assert.All(Cards.Keys.Where(id => id != got), id => Assert.Equal(before[id], PacketModel.Instance.getPropNumByID(id)));
		Assert.StartsWith("[2aff00]20元宝[-]", Text(VIEW + "NeedGold"));

		// the next costs 20 gold the new role lacks: the recharge prompt, nothing taken
		Click(VIEW + "Items/Item1");
		Until(() => Find("UILayer/ConfirmWindow(Clone)/CancelButton") != null);
		Assert.Equal("您的元宝数量不足，是否立即进行充值？", Text("UILayer/ConfirmWindow(Clone)/InfoLabel"));
		Click("UILayer/ConfirmWindow(Clone)/CancelButton");
		Assert.Null(Find(VIEW + "Items/Item1/Content"));
		Assert.Equal(before[got] + Cards[got], PacketModel.Instance.getPropNumByID(got));
	}
}
