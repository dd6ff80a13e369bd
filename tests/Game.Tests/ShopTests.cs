using UnityEngine;
using Xunit;

// Group S through the game as the start joins it: the shop, the mall, timed goods, pay and VIP.
public class ShopTests : Play
{
	const string MAIN = "UILayer/MainUI(Clone)/MainUIObject/";
	const string SHOP = "UILayer/ShopPrefab(Clone)/Shop/";
	const string BUY = "UILayer/BuyAndSellPrefab(Clone)/BuyAndSell/";
	const string MALL = "UILayer/SingleMallNavigatorPanel(Clone)/";
	const string MALL_PANE = MALL + "ContentView/MallNavigatorContentPane(Clone)/";
	const string PAY = "UILayer/PayModulePrefab(Clone)/Pay/";
	const string VIP = "UILayer/VipModulePrefab(Clone)/Vip/";

	/// <summary>A tip on the UI layer with that text.</summary>
	static bool TipShown(string text)
	{
		foreach (Transform t in Find("UILayer").transform)
		{
			UILabel label = t.GetComponent<UILabel>();
			if (label != null && label.text == text) return true;
		}
		return false;
	}

	/// <summary>Clicks the index-th child of a list (its children share one name).</summary>
	static void ClickChild(string list, int index)
	{
		UICamera.Click(Find(list).transform.GetChild(index).gameObject);
		FrameLoop.Tick(1f / 30f);
	}

	/// <summary>A tap where the world camera shows the ground point (x, z), as on the city's ground.</summary>
	static void Tap(float x, float z)
	{
		Input.mousePosition = LayerManager.Instance.getWorldCamera().WorldToScreenPoint(new Vector3(x, 0f, z));
		Input.SetMouseButton(0, true);
		FrameLoop.Tick(1f / 30f);
		Input.SetMouseButton(0, false);
		FrameLoop.Tick(1f / 30f);
	}

	/// <summary>Taps the city's merchant and picks his shop function (the dialogue's first function cell).</summary>
	static void OpenShop()
	{
		const string DIALOGUE = "UILayer/NpcDialogue(Clone)/Dialogue/";
		Until(() => !UIManager.UILOCK);
		Tap(36f, 22f);
		Until(() => Find(DIALOGUE + "FunctionCellAnchor") != null && Find(DIALOGUE + "FunctionCellAnchor").transform.childCount > 0);
		Transform cell = Find(DIALOGUE + "FunctionCellAnchor").transform.GetChild(0);
		Assert.Equal("杂货铺", cell.GetComponentInChildren<UILabel>().text);
		UICamera.Click(cell.Find("Button").gameObject);
		Until(() => Find(SHOP + "Items") != null && Find(SHOP + "Items").transform.childCount == 3);
		FrameLoop.Tick(1f / 30f);
	}

	// The general store lists its rows with their silver prices; three of the first cost 300 silver, shown in the
	// shop and on the main UI (the wealth notify), and go to the bag; the one dearer than the purse is refused in the buy dialog.
	[Fact]
	public void ShopSellsForSilverAndRefusesWhenShort()
	{
		EnterCity("shop1", "沈掌柜");
		OpenShop();
		Assert.Equal("止血草", Find(SHOP + "Items").transform.GetChild(0).Find("NameLabel").GetComponent<UILabel>().text);
		Assert.Equal("100", Find(SHOP + "Items").transform.GetChild(0).Find("Price/Label").GetComponent<UILabel>().text);
		Assert.Equal("1000", Text(SHOP + "Silver/Label"));

		ClickChild(SHOP + "Items", 0);
		Click(SHOP + "BuyBtn");
		Until(() => Find(BUY + "OkBtn") != null);
		Assert.Equal("当前可购买数量 (1 ~ 10)", Text(BUY + "TipLabel"));
		Type(BUY + "CountInput", "3");
		FrameLoop.Tick(1f / 30f);
		Assert.Equal("300", Text(BUY + "Cost/Label"));
		Click(BUY + "OkBtn");
		Until(() => Text(SHOP + "Silver/Label") == "700");
		Until(() => Text(MAIN + "TopLeftAnchor/PlayerInfoPane/SilverLabel") == "700");
		Assert.True(TipShown("成功购买物品"));
		GameServer.PlayerState role = GameServer.GameServerStub.PlayerOnline("沈掌柜");
		Assert.Equal(700, role.silver);
		Assert.Equal(3, role.BagCount(22001));

		ClickChild(SHOP + "Items", 2);
		Click(SHOP + "BuyBtn");
		Until(() => Find(BUY + "TipLabel") != null);
		Assert.Equal("铜贝不足，无法购买物品", Text(BUY + "TipLabel"));
		Assert.Null(Find(BUY + "OkBtn"));
		Click(BUY + "ExitBtn");
		Click(SHOP + "CloseBtn");
	}

	// The random shop, the store's second tab, shows the slots the server drew with a refresh countdown; buying
	// takes the slot's silver (the wealth notify updates the shop and the main UI); the paid refresh is refused without gold (the recharge question shows).
	[Fact]
	public void RandomShopSellsItsDrawnSlotsAndRefreshNeedsGold()
	{
		EnterCity("shop2", "柳掌柜");
		OpenShop();
		Click(SHOP + "TabBar/2TabButton_22002");
		Until(() => Find(SHOP + "RandomShop/TimeLabel") != null && Text(SHOP + "RandomShop/TimeLabel") != "");
		Assert.Equal(3, Find(SHOP + "Items").transform.childCount);
		Assert.Equal("10元宝刷新", Text(SHOP + "RandomShop/RefreshBtn/Label"));

		int cheapest = -1, price = int.MaxValue;
		for (int i = 0; i < 3; i++)
		{
			int p = int.Parse(Find(SHOP + "Items").transform.GetChild(i).Find("Price/Label").GetComponent<UILabel>().text);
			if (p < price) { price = p; cheapest = i; }
		}
		ClickChild(SHOP + "Items", cheapest);
		Click(SHOP + "BuyBtn");
		Until(() => Find(BUY + "OkBtn") != null);
		Click(BUY + "OkBtn");
		Until(() => Text(SHOP + "Silver/Label") == (1000 - price).ToString());
		Until(() => Text(MAIN + "TopLeftAnchor/PlayerInfoPane/SilverLabel") == (1000 - price).ToString());

		Click(SHOP + "RandomShop/RefreshBtn");
		Until(() => Find("UILayer/ConfirmWindow(Clone)") != null);
		Assert.Equal("您的元宝不足，是否立即充值？", Text("UILayer/ConfirmWindow(Clone)/InfoLabel"));
		Click("UILayer/ConfirmWindow(Clone)/CancelButton");
		Click(SHOP + "CloseBtn");
	}

	// A choice made on one tab does not carry over to the next: the store's own tab, shown in the cells the random
	// shop used, has nothing chosen and no buy button until a row is picked.
	[Fact]
	public void SwitchingTabsClearsTheChosenRow()
	{
		EnterCity("shop3", "韩掌柜");
		OpenShop();
		Click(SHOP + "TabBar/2TabButton_22002");
		Until(() => Find(SHOP + "RandomShop/TimeLabel") != null && Text(SHOP + "RandomShop/TimeLabel") != "");
		ClickChild(SHOP + "Items", 0);
		Assert.True(Find(SHOP + "BuyBtn") != null);

		Click(SHOP + "TabBar/1TabButton_17001");
		Until(() => Find(SHOP + "RandomShop") == null && Find(SHOP + "Items").transform.GetChild(0).Find("NameLabel").GetComponent<UILabel>().text == "止血草");
		Assert.Null(Find(SHOP + "BuyBtn"));
		Assert.Equal("", Text(SHOP + "ItemInfoLabel"));
		Click(SHOP + "CloseBtn");
	}

	// The main UI's mall button opens the mall panel on its first tab with the server's rows (the VIP mall tab
	// stays hidden below VIP 1); a row shows its limit; buying without gold turns the dialog into a recharge that
	// opens the pay screen.
	[Fact]
	public void MallListsItsTabsAndSendsToPayWithoutGold()
	{
		EnterCity("mall1", "钱多多");
		Click(MAIN + "TopRightAnchor/ActivityGroup/5_MallBtn");
		Until(() => Find(MALL_PANE + "Items") != null && Find(MALL_PANE + "Items").transform.childCount == 2);
		FrameLoop.Tick(1f / 30f);
		Assert.Equal(2, Find(MALL + "TabBar").transform.childCount);
		Assert.Equal("0", Text(MALL_PANE + "Gold/Label"));

		ClickChild(MALL_PANE + "Items", 1);
		Assert.Equal("[549686]个人限购: [-]5/5\n", Text(MALL_PANE + "CountTipsLabel"));
		Click(MALL_PANE + "BuyBtn");
		Until(() => Find(BUY + "OkBtn") != null);
		Assert.Equal("元宝不足，无法购买物品", Text(BUY + "TipLabel"));
		Assert.Equal("充值", Text(BUY + "OkBtn/Label"));
		Click(BUY + "OkBtn");
		Until(() => Find(PAY + "PayInfo/Items") != null);
		Click(PAY + "PayInfo/CloseBtn");
	}

	// Entering the city brings the online stamina gift (the point buff with its countdown); clicking it gives 50
	// stamina on the main UI and takes the buff's countdown away.
	[Fact]
	public void OnlineGiftGivesStamina()
	{
		EnterCity("goods1", "钱多多");
		string buff = MAIN + "TopLeftAnchor/BuffPane/Table/PointBuffItem(Clone)";
		Until(() => Find(buff) != null && Text(buff + "/Label") != "");
		Assert.Equal("29m", Text(buff + "/Label"));
		Click(buff);
		Until(() => Text(MAIN + "TopLeftAnchor/PlayerInfoPane/PointLabel") == "50/100");
		Until(() => Text(buff + "/Label") == "");
	}

	// A gift let run out is refused when received and the server's expiry notify removes it.
	[Fact]
	public void ExpiredGiftIsRefusedAndRemoved()
	{
		System.TimeSpan lifetime = GameServer.Actions.GoodsLifetime;
		GameServer.Actions.GoodsLifetime = System.TimeSpan.FromSeconds(1);
		try
		{
			EnterCity("goods2", "钱少少");
			Until(() => PlayerGoodsModel.Instance.GetPlayerGoodsDto(1) != null);
			System.Threading.Thread.Sleep(1200);
			Click(MAIN + "TopLeftAnchor/BuffPane/Table/PointBuffItem(Clone)");
			Until(() => PlayerGoodsModel.Instance.GetPlayerGoodsDto(1) == null);
			Until(() => TipShown("已过期，无法领取"));
			Assert.Equal("0/100", Text(MAIN + "TopLeftAnchor/PlayerInfoPane/PointLabel"));
		}
		finally
		{
			GameServer.Actions.GoodsLifetime = lifetime;
		}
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

	// While the first-pay gift stands in the VIP button's place, the VIP screen opens where a VIP right is
	// asked for (the cornucopia's tier above the role's VIP: 查看特权): level 0, the next level's rows and the deposit
	// still needed; its pay button opens the pay screen with the tiers of the channel's pay configuration; paying a tier
	// goes to the billing, which answers unpaid: nothing is granted.
	[Fact]
	public void VipScreenShowsLevelsAndPayGrantsNothingUnpaid()
	{
		EnterCity("vip1", "钱多多");
		Until(() => PayInfoModel.Instance.GetPayInfoVO() != null);
		Until(() => Find(MAIN + "TopRightAnchor/ActivityGroup/4_NewBieButton") != null);
		Click(MAIN + "TopRightAnchor/ActivityGroup/4_NewBieButton");
		Until(() => Find("UILayer/NewBiePanelPrefab(Clone)/Panel/TabBar") != null && Tab("UILayer/NewBiePanelPrefab(Clone)/Panel/TabBar", "3") != null);
		Click(Tab("UILayer/NewBiePanelPrefab(Clone)/Panel/TabBar", "3"));
		string pot = "UILayer/JuBaoPotPrefab(Clone)/JuBaoPot/";
		Until(() => Find(pot + "TabBar") != null && Tab(pot + "TabBar", "2") != null);
		Click(Tab(pot + "TabBar", "2"));
		Until(() => Find(pot + "VipTipsLabel") != null);
		Click(pot + "JuBaoBtn");
		Until(() => Find("UILayer/ConfirmWindow(Clone)/OkButton") != null);
		Click("UILayer/ConfirmWindow(Clone)/OkButton");
		Until(() => Find(VIP + "VipInfoLabel") != null);
		FrameLoop.Tick(1f / 30f);
		Assert.Equal("再充值60", Text(VIP + "NextVipLv/GoNextPayLabel"));
		Assert.Equal("0/60", Text(VIP + "VipExpLabel"));
		Assert.Equal("每日可多购买体力1次\n开启VIP商城", Text(VIP + "VipInfoLabel"));
		Assert.Null(Find(VIP + "PreBtn"));
		Click(VIP + "NextBtn");
		Assert.Equal("每日可多购买体力2次\n战斗经验加成10%", Text(VIP + "VipInfoLabel"));

		Click(VIP + "PayBtn");
		Until(() => Find(PAY + "PayInfo/Items") != null);
		FrameLoop.Tick(1f / 30f);
		Assert.Equal("首次充值任意金额即送好礼", Text(PAY + "PayInfo/AdContentLabel"));
		Assert.Equal(4, Find(PAY + "PayInfo/Items").transform.childCount);
		Assert.Equal("300", Find(PAY + "PayInfo/Items").transform.GetChild(1).Find("GoldLabel").GetComponent<UILabel>().text);
		ClickChild(PAY + "PayInfo/Items", 1);
		Assert.True(TipShown("当前版本不支持充值"));
		for (int i = 0; i < 10; i++) FrameLoop.Tick(1f / 30f);
		Assert.Equal(0, PlayerModel.Instance.GetWealth().gold);
		Assert.Equal(0, GameServer.GameServerStub.PlayerOnline("钱多多").gold);
		Click(PAY + "PayInfo/CloseBtn");
	}

	// The first-pay activity puts up the gift button, whose window shows the activity's rewards and a pay button
	// (not paid yet) that leads to the pay screen; the operating activities' pay tabs wait for a payment: the single-pay
	// reward is shut (未满足) and the server refuses it, the accumulated-pay tab offers the pay screen.
	[Fact]
	public void FirstPayGiftAndPayActivitiesWaitForAPayment()
	{
		EnterCity("pay1", "钱多多");
		GameServer.PlayerState p = GameServer.GameServerStub.PlayerOnline("钱多多");
		Until(() => PayInfoModel.Instance.GetPayInfoVO() != null);
		Until(() => Find(MAIN + "TopRightAnchor/ActivityGroup/2_PayBtn") != null);
		Click(MAIN + "TopRightAnchor/ActivityGroup/2_PayBtn");
		const string FIRST = "UILayer/FirstPayModulePrefab(Clone)/FirstPay/";
		Until(() => Find(FIRST + "Items") != null && Find(FIRST + "Items").transform.childCount == 2);
		Assert.Equal("[62cc67]双倍经验丹[-]x2", Find(FIRST + "Items").transform.GetChild(0).Find("NameLabel").GetComponent<UILabel>().text);
		Assert.Equal("银币x10000", Find(FIRST + "Items").transform.GetChild(1).Find("NameLabel").GetComponent<UILabel>().text);
		Assert.Equal("充值", Text(FIRST + "PayBtn/Label"));
		Click(FIRST + "PayBtn");
		Until(() => Find(PAY + "PayInfo/Items") != null);
		Until(() => Find("UILayer/FirstPayModulePrefab(Clone)") == null);
		Click(PAY + "PayInfo/CloseBtn");

		Click(MAIN + "TopRightAnchor/ActivityGroup/1_ActivityBtn");
		const string OPS = "UILayer/OperationsPrefab(Clone)/Operations/";
		Until(() => Find(OPS + "TabBar/2TabButton_2") != null);
		Click(OPS + "TabBar/2TabButton_2");
		string single = OPS + "Content/SinglePay(Clone)/Items/2303/";
		Until(() => Find(single + "RewardBtn/Label") != null);
		Assert.Equal("单笔充值60元宝", Text(single + "TopLabel"));
		Assert.Equal("未满足", Text(single + "RewardBtn/Label"));
		Assert.False(Find(single + "RewardBtn").GetComponent<BoxCollider>().enabled);
		string refused = null;
		ServiceRequestAction.requestServer(com.obrevel.xy.services.ActivityService.reward(2303), "", null, e => refused = e.message);
		Until(() => refused != null);
		Assert.Equal("未达到领取条件", refused);
		Assert.DoesNotContain(2303, p.activityRewardsTaken);

		Click(OPS + "TabBar/3TabButton_3");
		Until(() => Find(OPS + "Content/AddUpPay(Clone)/Btn/Label") != null);
		Assert.Equal("累计充值300元宝", Text(OPS + "Content/AddUpPay(Clone)/SubjectLabel"));
		Assert.Equal("充值", Text(OPS + "Content/AddUpPay(Clone)/Btn/Label"));
		Click(OPS + "Content/AddUpPay(Clone)/Btn");
		Until(() => Find(PAY + "PayInfo/Items") != null);
		Until(() => Find("UILayer/OperationsPrefab(Clone)") == null);
	}
}
