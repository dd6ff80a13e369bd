/*
 * Static entry points for shop-related popups. Each opens a prefab through
 * ModuleManager.OpenFunModule with a fixed path and depth, then hands its arguments to the
 * controller found in the opened object's children. Four prefabs are used: the shop list, a shared
 * buy/sell dialog, a capacity-expansion dialog and a silver-purchase dialog. Each prefab has a
 * close method that closes it by the same path. The buy/sell dialog serves buying shop or mall
 * items, buying a limited random item, selling and batch use; only the controller method called
 * differs between those openers.
 */
using UnityEngine;
using cn.gecko.player.msg;


public class ProxyShopModule
{
	private const string NAME = "Prefabs/Module/ShopModule/ShopPrefab";

	/// <summary>
	/// depth defaults to -10 and is passed straight to OpenFunModule.
	/// </summary>
	public static void Open(int shopId,int depth=-10)			//商店销售
	{
		 GameObject obj = ModuleManager.Instance.OpenFunModule(NAME,depth);
		 obj.GetComponentInChildren<ShopController>().setShopId(shopId);
	}
	
	public static void Close()	//商店销售
	{
		ModuleManager.Instance.CloseFunModule(NAME);
	}
	
	private const string NAME2 = "Prefabs/Module/ShopModule/BuyAndSellPrefab";
	
	public static void OpenBuy(com.obrevel.xy.modules.player.data.ShopItem item)		//商店购买
	{
		GameObject obj = OpenBuyAndSellShop();
		obj.GetComponentInChildren<BuyAndSellController>().BuyItem (item);
	}
	
	public static void OpenBuyRandom(ShopItemCell item, int shopId, int randomIndex, int remainBuyTimes)		//商店购买限时商品
	{
		GameObject obj = OpenBuyAndSellShop();
		obj.GetComponentInChildren<BuyAndSellController>().BuyRandomItem(item, shopId, randomIndex, remainBuyTimes);

	}

	
	public static void OpenSell(PackItemDto dto)		//商店出售
	{
		GameObject obj = OpenBuyAndSellShop();
		obj.GetComponentInChildren<BuyAndSellController>().SellItem (dto);
	}
	
	/// <summary>
	/// Every buy/sell variant opens through here at depth -70.
	/// </summary>
	private static GameObject OpenBuyAndSellShop()
	{
		GameObject backpackShopMod = ModuleManager.Instance.OpenFunModule(NAME2,-70);
		return backpackShopMod;
	}
	
	public static void CloseBuyOrSell()
	{
		ModuleManager.Instance.CloseFunModule(NAME2);
	}

	public static void OpenBatchUse(PackItemDto dto)		//批量使用
	{
		GameObject obj = OpenBuyAndSellShop();
		obj.GetComponentInChildren<BuyAndSellController>().OpenBatchUse(dto);

	}

	/// <summary>
	/// 从宠物界面 批量使用宠物口粮升级
	/// </summary>
	/// <param name="dto"></param>
	/// <param name="pet"></param>
	public static void OpenBatchUseAddPetExp(PackItemDto dto,com.obrevel.xy.modules.pet.dto.PetDto pet)
	{
		// Opens the same batch-use view as OpenBatchUse, using dto.
		GameObject obj = OpenBuyAndSellShop();
		obj.GetComponentInChildren<BuyAndSellController>().OpenBatchUse(dto);
	}


	private const string NAME3 = "Prefabs/Module/ShopModule/ExpandCapabilityPrefab";
	
	public static void OpenExpandBackpack()	//扩充背包
	{
		GameObject obj = ModuleManager.Instance.OpenFunModule(NAME3,-23);
		obj.GetComponentInChildren<ExpandCapabilityController>().expandBackpack();
	}

	/// <summary>
	/// The defaults ask for one slot with no tip and no callback; expandCallBack is handed to the
	/// controller as given.
	/// </summary>
	public static void OpenExpandPetCage(int defaultCount=1,string tips="",System.Action expandCallBack=null)	//扩充宠物栏
	{
		GameObject obj = ModuleManager.Instance.OpenFunModule(NAME3,-23);
		obj.GetComponentInChildren<ExpandCapabilityController>().expandPetCage(defaultCount,tips,expandCallBack);
	}
	
	public static void CloseExpand()
	{
		ModuleManager.Instance.CloseFunModule(NAME3);
	}
	
	private const string NAME4 = "Prefabs/Module/ShopModule/BuySilverPrefab";
	
	public static void OpenBuySilver(int silver)
	{
		GameObject obj = ModuleManager.Instance.OpenFunModule(NAME4,-23);
		obj.GetComponentInChildren<BuySilverController>().BuySilver(silver);
	}
	
	public static void CloseBuySilver()
	{
		ModuleManager.Instance.CloseFunModule(NAME4);
	}
	
	/// <summary>
	/// Mall-cell overload of OpenBuy; the argument type decides which BuyItem overload runs.
	/// </summary>
	public static void OpenBuy(MallItemCell itemCell)	//元宝购买
	{
		GameObject obj = OpenBuyAndSellShop();
		obj.GetComponentInChildren<BuyAndSellController>().BuyItem(itemCell);
	}
}
