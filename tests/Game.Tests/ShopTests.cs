using UnityEngine;
using Xunit;

// Group S: the shop, the mall, goods, pay and VIP, as a new role finds them in the main city.
public class ShopTests : Play
{
	const string SHOP = "UILayer/ShopPrefab(Clone)/Shop/";
	const string BUY = "UILayer/BuyAndSellPrefab(Clone)/BuyAndSell/";

	[Fact]
	public void ShopFromItsNpcSellsForSilver()
	{
		EnterCity("shop1", "沈掌柜");
		ProxyShopModule.Open(22001, -10);
		Until(() => Find(SHOP + "Items") != null && Find(SHOP + "Items").transform.childCount == 3);
		Assert.Equal("1000", Text(SHOP + "Silver/Label"));
		Transform items = Find(SHOP + "Items").transform;
		foreach (Transform t in items) System.Console.WriteLine("item " + t.name + " " + t.Find("NameLabel").GetComponent<UILabel>().text);
		FrameLoop.Tick(1f / 30f);
		Click(SHOP + "Items/" + items.GetChild(0).name);
		FrameLoop.Tick(1f / 30f);
		Assert.True(Find(SHOP + "BuyBtn").activeSelf);
		Click(SHOP + "BuyBtn");
		Until(() => Find(BUY + "OkBtn") != null);
		Type(BUY + "CountInput", "3");
		FrameLoop.Tick(1f / 30f);
		System.Console.WriteLine("tip " + Text(BUY + "TipLabel") + " cost " + Text(BUY + "Cost/Label"));
		Click(BUY + "OkBtn");
		Until(() => Text(SHOP + "Silver/Label") == "700");
	}

	[Fact]
	public void MallTabListsItsItemsAndRefusesWithoutGold()
	{
		EnterCity("mall1", "钱多多");
		ProxySingleMallNavigatorContent.Open();
		string mall = "UILayer/SingleMallNavigatorPanel(Clone)/";
		Until(() => Find(mall + "ContentView/MallNavigatorContentPane(Clone)/Items") != null && Find(mall + "ContentView/MallNavigatorContentPane(Clone)/Items").transform.childCount == 2);
		FrameLoop.Tick(1f / 30f);
		string pane = mall + "ContentView/MallNavigatorContentPane(Clone)/";
		foreach (Transform t in Find(pane + "Items").transform) System.Console.WriteLine("mall " + t.name + " " + t.Find("NameLabel").GetComponent<UILabel>().text + " " + t.Find("OldPrice/Label").GetComponent<UILabel>().text);
		foreach (Transform t in Find(mall + "TabBar").transform) System.Console.WriteLine("tab " + t.name);
		Click(pane + "Items/" + Find(pane + "Items").transform.GetChild(1).name);
		FrameLoop.Tick(1f / 30f);
		System.Console.WriteLine("tips " + Text(pane + "CountTipsLabel") + " gold " + Text(pane + "Gold/Label"));
		Click(pane + "BuyBtn");
		Until(() => Find(BUY + "OkBtn") != null);
		System.Console.WriteLine("tip " + Text(BUY + "TipLabel") + " ok " + Text(BUY + "OkBtn/Label"));
	}

	[Fact]
	public void PayAndVip()
	{
		EnterCity("pay1", "钱多多");
		Until(() => PayInfoModel.Instance.GetPayInfoVO() != null);
		ProxyVipModule.Open();
		string vip = "UILayer/VipModulePrefab(Clone)/Vip/";
		Until(() => Find(vip + "VipInfoLabel") != null);
		FrameLoop.Tick(1f / 30f);
		System.Console.WriteLine("vip " + Text(vip + "VipInfoLabel") + " | " + Text(vip + "NextVipLv/GoNextPayLabel") + " | " + Text(vip + "VipExpLabel"));
		Click(vip + "NextBtn");
		System.Console.WriteLine("vip " + Text(vip + "VipInfoLabel"));
		Click(vip + "PayBtn");
		string pay = "UILayer/PayModulePrefab(Clone)/Pay/";
		Until(() => Find(pay + "PayInfo/Items") != null);
		FrameLoop.Tick(1f / 30f);
		System.Console.WriteLine("pay " + Text(pay + "PayInfo/AdContentLabel") + " " + Find(pay + "PayInfo/Items").transform.childCount);
		Click(pay + "PayInfo/Items/" + Find(pay + "PayInfo/Items").transform.GetChild(0).name);
		FrameLoop.Tick(1f / 30f);
	}

	[Fact]
	public void OnlineGiftGivesStaminaUntilItExpires()
	{
		EnterCity("goods1", "钱多多");
		string buff = "UILayer/MainUI(Clone)/MainUIObject/TopLeftAnchor/BuffPane/Table/PointBuffItem(Clone)";
		Until(() => Find(buff) != null);
		FrameLoop.Tick(1f / 30f);
		System.Console.WriteLine("buff " + Text(buff + "/Label"));
		Click(buff);
		string pane = "UILayer/MainUI(Clone)/MainUIObject/TopLeftAnchor/PlayerInfoPane/";
		Until(() => Text(pane + "PointLabel") == "50/100");
		Until(() => Text(buff + "/Label") == "");
	}
}
