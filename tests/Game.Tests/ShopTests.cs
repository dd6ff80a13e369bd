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
}
