	/*
	 * Shows a shop window with one tab per shop: the shop passed to setShopId plus any related
	 * shops. Selecting a tab loads that shop's goods through the ShopModel singleton and renders
	 * them into a reusable list of ShopItemCell objects cloned from one prefab. A shop counts as
	 * random when itemCountLimit is above zero; such shops get a once-per-second countdown that
	 * reloads the stock at zero, plus a paid refresh button. Cells call setBuyItem to select an
	 * item, and OnBuyItem hands the selection to the purchase windows. Wealth changes update the
	 * currency labels through a PlayerModel event, which OnDestroy unsubscribes.
	 */
	using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.friend.dto;
using com.obrevel.xy.modules.cross.data;

public class ShopController : MonoBehaviour {

	public UITabBar tabBar;
	public GameObject shopItemsContainer;	//GameObject
	public UILabel ItemInfoLabel;
	public UILabel ResponseLabel;
	public UIButton buyBtn;
	public UILabel silverLabel;
	public UILabel currencyLabel;
	public UISprite currencySprite;
	
	public GameObject randomShopGroup;
	public UILabel timeLabel;
	public UILabel tipsLabel;
	public UILabel RefreshBtnLabel;
	
	private string currTabType;
	/// <summary>
	/// Cells created so far. They are reused across tabs and refreshes, and surplus ones are hidden
	/// rather than destroyed.
	/// </summary>
	private List<ShopItemCell> _celllist;
	/// <summary>
	/// Definition of the shop currently shown; replaced on every tab switch.
	/// </summary>
	private Shop _shopInfo;
	/// <summary>
	/// Currently selected cell, or null; used to clear the previous highlight.
	/// </summary>
	private ShopItemCell _buyItem;
	/// <summary>
	/// Copied from the selected cell and consulted only for random shops.
	/// </summary>
	private int _remainBuyTimes;
	private int _randomIndex;
		
	private GameObject mShopItemPrefab;
	/// <summary>
	/// True while the OnRandomTime repeat is running. It stops the repeat from being started twice
	/// and lets each exit path cancel it.
	/// </summary>
	private bool _isTimer = false;

	void Awake()
	{
		// Loaded once here because the AddShopItem methods clone it for each new cell, and they
		// log and stop when it is null.
		mShopItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/ShopModule/ShopItem") as GameObject;
	}

	void Start () {
		ItemInfoLabel.text = string.Empty;
		ResponseLabel.text = string.Empty;
		buyBtn.gameObject.SetActive(false);
	}

	/// <summary>
	/// Tab keys are shop ids as strings, which OnTabSelectCallback parses back. If the id is not in
	/// the DataCache, the method returns before subscribing to wealth changes or adding tabs.
	/// Related shops missing from the cache are skipped.
	/// </summary>
	public void setShopId(int shopId){
		tabBar.Init(OnTabSelectCallback);
		_celllist = new List<ShopItemCell>();
		_shopInfo = DataCache.getDtoByCls<Shop>(shopId);
		if(_shopInfo == null) {
			return;
		}
		silverLabel.text = PlayerModel.Instance.GetWealth().silver.ToString();
		PlayerModel.Instance.OnWealthChanged += OnWealthChanged;
		UITabButton tab1 = tabBar.AddTab(_shopInfo.name, _shopInfo.id.ToString());
		if(_shopInfo.relationShopId != null && _shopInfo.relationShopId.Count > 0){
			for (int i = 0; i < _shopInfo.relationShopId.Count; i++) {
				Shop shopInfo = DataCache.getDtoByCls<Shop>(_shopInfo.relationShopId[i]);
				if(shopInfo != null){
					tabBar.AddTab(shopInfo.name, shopInfo.id.ToString());
				}
			}
		}
		tabBar.GetComponent<UITable>().Reposition();

		if(tab1 != null) {
			tabBar.SetSelectTab(tab1);
		}
	}

	private void OnTabSelectCallback(string tabType){
		 //tabType  == _shopInfo.shopId
		if(tabType == currTabType){
			return;
		}
		currTabType = tabType;
		_shopInfo = DataCache.getDtoByCls<Shop>(int.Parse(currTabType));
		ShowShop();
	}
	
	/// <summary>
	/// Currency ids 6, 7 and 10 select a sprite and a balance. Id 7 also needs a guild; otherwise
	/// the sprite is hidden and the label cleared, as for any other id. The model is then asked for
	/// goods of the matching type, with the render method passed as the callback to run once _goods
	/// is filled.
	/// </summary>
	private void ShowShop() {

		if(_shopInfo.expandCurrencyId == 6){
			currencySprite.spriteName = "lyq";
			currencyLabel.text = PlayerModel.Instance.GetWealth().copper.ToString();
		}else if(_shopInfo.expandCurrencyId == 7 && PlayerModel.Instance.hasGuild()){
			currencySprite.spriteName = "contribution";
			currencyLabel.text = GuildModel.Instance.getSelf().contributionTotal.ToString();
		}else if(_shopInfo.expandCurrencyId == 10){
			currencySprite.spriteName = "letter";
			currencyLabel.text = PlayerModel.Instance.GetWealth().letter.ToString();
		}else {
			NGUITools.SetActive(currencySprite.gameObject, false);
			currencyLabel.text = string.Empty;
		}
		
		if(IsRandomShop()){
			randomShopGroup.SetActive(true);
			RefreshBtnLabel.text = _shopInfo.refreshGold + I18nMessagesManager.gettext("元宝刷新");
			ShopModel.Instance.openShop(ShopModel.TYPE_RANDOM_SHOP,_shopInfo.id, ShowRandomItem);
		}else{
			// Leaving a random shop stops its countdown.
			if(_isTimer) {
				CancelInvoke("OnRandomTime");
				_isTimer = false;
			}
			randomShopGroup.SetActive(false);
			ShopModel.Instance.openShop(ShopModel.TYPE_SHOP,  _shopInfo.id, ShowItem);
		}
	}
	
	/// <summary>
	/// Fills cells in order, reusing existing ones and creating new ones past the end; cells beyond
	/// the goods count are hidden. Example: 5 cells and 3 goods reuse cells 0-2 and hide 3-4.
	/// Selection and info text are reset first so no stale item stays selected.
	/// </summary>
	private void ShowItem() {
		if(_buyItem != null) {
			_buyItem.setSelect(false);
		}
		_buyItem = null;
		NGUITools.SetActiveSelf (tipsLabel.gameObject, true);
		buyBtn.gameObject.SetActive(false);
		ResponseLabel.text = string.Empty;
		ItemInfoLabel.text = string.Empty;
		ArrayList goods = ShopModel.Instance.getGoods();
		int index = 0;
		foreach(ShopItem item in goods) {
			if(index < _celllist.Count) {
				_celllist[index].setData(item, this);
			} else {
				AddShopItem(item);
			}
			index++;
		}
		
		for(; index < _celllist.Count; index++) {
			_celllist[index].Hide();
		}
		shopItemsContainer.GetComponent<UITable>().Reposition();
	}
	
	/// <summary>
	/// Unlike ShowItem, reused cells are reactivated explicitly, and each receives its position in
	/// the list, which setBuyItem later stores as the random index. The countdown starts only if it
	/// is not already running.
	/// </summary>
	private void ShowRandomItem() {
		ArrayList goods = ShopModel.Instance.getGoods();
		int index = 0;
		for(; index < goods.Count ; ++index) {
			if(index < _celllist.Count) {
				NGUITools.SetActiveSelf(_celllist[index].gameObject, true);
				_celllist[index].setData(goods[index] as RandomShopItemDto, index, this);
			} else {
				AddShopItem(goods[index] as RandomShopItemDto, index);
			}
		}
		
		for(; index < _celllist.Count; index++) {
			NGUITools.SetActiveSelf(_celllist[index].gameObject, false);
		}
		shopItemsContainer.GetComponent<UITable>().Reposition();
		
		timeLabel.text = I18nMessagesManager.gettext("下次刷新: ") + DateUtil.getTimeString(ShopModel.Instance.refreshRemainTime, true);
		
		if(!_isTimer) {
			InvokeRepeating("OnRandomTime", 0.0f, 1.0f);
			_isTimer = true;
		}
		
		_buyItem = null;
		NGUITools.SetActiveSelf (tipsLabel.gameObject, true);
		buyBtn.gameObject.SetActive(false);
		ResponseLabel.text = string.Empty;
		ItemInfoLabel.text = string.Empty;
	}
	
	/// <summary>
	/// Ticks the model's shared remaining time each second. Example: at 1 it shows 0; on the next
	/// tick it becomes -1, is clamped to 0, the timer stops and the shop is reloaded, and
	/// ShowRandomItem then restarts the timer.
	/// </summary>
	private void OnRandomTime() {
		ShopModel.Instance.refreshRemainTime -= 1;
		if( ShopModel.Instance.refreshRemainTime < 0) {
			ShopModel.Instance.refreshRemainTime = 0;
			
			if(_isTimer) {
				CancelInvoke("OnRandomTime");
				_isTimer = false;
			}
			ShopModel.Instance.openShop(ShopModel.TYPE_RANDOM_SHOP,_shopInfo.id, ShowRandomItem);
		}
		timeLabel.text = I18nMessagesManager.gettext("下次刷新: ") + DateUtil.getTimeString(ShopModel.Instance.refreshRemainTime, true);
	}
	
	/// <summary>
	/// Shops with itemCountLimit of 0 or less use the fixed item list from the DataCache.
	/// </summary>
	private bool IsRandomShop() {
		return _shopInfo.itemCountLimit > 0;
	}
	
	private void AddShopItem(ShopItem dto) {
		GameObject prefab = mShopItemPrefab;
		
		if(prefab == null ) {
			GameDebuger.Log("prefab == null", true);
			return;
		}
		
		GameObject container = shopItemsContainer;
		GameObject shopItem = NGUITools.AddChild(container, prefab);
		ShopItemCell shopItemCell = shopItem.GetComponent<ShopItemCell>();
		shopItemCell.setData(dto, this);
		// Both overloads append the new cell to _celllist so later renders can reuse it by index.
		_celllist.Add(shopItemCell);
	
		shopItemsContainer.GetComponent<UITable>().Reposition();
	}
	
	private void AddShopItem(RandomShopItemDto dto, int index) {
		GameObject prefab = mShopItemPrefab;
		if(prefab == null) {
			GameDebuger.Log("prefab == null", true);
			return;
		}
		
		GameObject container = shopItemsContainer;
		GameObject shopItem = NGUITools.AddChild(container, prefab);
		ShopItemCell shopItemCell = shopItem.GetComponent<ShopItemCell>();
		shopItemCell.setData(dto, index, this);
		_celllist.Add(shopItemCell);
		
		shopItemsContainer.GetComponent<UITable>().Reposition();
		
	}
	
	/// <summary>
	/// Called by cells with their list index and remaining purchases. The buy button stays hidden,
	/// and a message names the required stair, when the item's stairId is above the player's,
	/// unless the VIP record sets ingoreStair. The previous cell's highlight is cleared before the
	/// new one is set.
	/// </summary>
	public void setBuyItem(ShopItemCell item, int randomIndex, int remainBuyTimes) {
		if(NGUITools.GetActive(tipsLabel.gameObject)){
			NGUITools.SetActiveSelf(tipsLabel.gameObject, false);
		}
		_randomIndex = randomIndex;
		_remainBuyTimes = remainBuyTimes;
		ResponseLabel.text = string.Empty;
		if(item.getData().stairId > PlayerModel.Instance.GetPlayer().stairId && !PlayerModel.Instance.GetVip().vip.ingoreStair){
			buyBtn.gameObject.SetActive(false);
			ResponseLabel.text = AppUtils.toText(I18nMessagesManager.gettext("[FF0000]需要云阶:{},才能购买[-]"), 
				DataCache.getDtoByCls<Stair>(item.getData().stairId).name);
		}else{
			buyBtn.gameObject.SetActive(true);
		}
		
		if(_buyItem != null) {
			_buyItem.setSelect(false);
		}
		
		_buyItem = item;
		if(_buyItem != null) {
			_buyItem.setSelect(true);
		}
		if(_buyItem.getData()!=null)
		{
			ItemTipManager.Instance.showItem(PackItemUtils.getPackitemDto(_buyItem.getData().item),ItemInfoLabel,null,true);
		}
	}
	
	/// <summary>
	/// Random shops block the purchase when the stored remaining count is zero; other shops open
	/// the normal buy window with the item data.
	/// </summary>
	public void OnBuyItem() {
		if(_buyItem != null && _buyItem.getData() != null) {
			if(IsRandomShop()) {
				if(_remainBuyTimes > 0) {    // 随机商店剩余的物品数量
					ProxyShopModule.OpenBuyRandom(_buyItem, _shopInfo.id, _randomIndex, _remainBuyTimes);
				}
				else {
					TipManager.AddRedTip(I18nMessagesManager.gettext("该物品已经卖完"));
				}
			}
			else {
				ProxyShopModule.OpenBuy(_buyItem.getData());
			}
		}		
	}
	
	private void OnBuyShopResponse(GeneralResponse e) {
		ResponseLabel.text = I18nMessagesManager.gettext("购买成功");
	}
	
	private void OnWealthChanged(WealthNotify notify) {
		silverLabel.text = PlayerModel.Instance.GetWealth().silver.ToString();
		if(_shopInfo.expandCurrencyId == 6){
			currencySprite.spriteName = "lyq";
			currencyLabel.text = PlayerModel.Instance.GetWealth().copper.ToString();
		}else if(_shopInfo.expandCurrencyId == 7 && PlayerModel.Instance.hasGuild()){
			currencySprite.spriteName = "contribution";
			currencyLabel.text = GuildModel.Instance.getSelf().contributionTotal.ToString();
		}else if(_shopInfo.expandCurrencyId == 10){
			currencySprite.spriteName = "letter";
			currencyLabel.text = PlayerModel.Instance.GetWealth().letter.ToString();
		}else {
			NGUITools.SetActive(currencySprite.gameObject, false);
			currencyLabel.text = string.Empty;
		}
	}
	
	/// <summary>
	/// A refresh needs enough gold for refreshGold. Without it, a recharge prompt appears only when
	/// Version.IsInAppPurchase is set, and nothing else happens. If any cell still holds a valuable
	/// item with purchases left, the refresh waits for confirmation.
	/// </summary>
	private void OnRefreshBtn() {
		if(!AppUtils.CheckGoldPass(_shopInfo.refreshGold)) {
			if (Version.IsInAppPurchase) {
				WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("提示"), I18nMessagesManager.gettext("您的元宝不足，是否立即充值？"), I18nMessagesManager.gettext("充值"), delegate() {
                    onCloseBtn ();    
					ProxyPayModule.Open(-10);
			  });
			}
			return;
		}


		bool hasValuableItem = false;
		for(int i = 0; i < _celllist.Count; i++) {
			RandomShopItemDto item = _celllist[i].getRandomShopItemDto();
			if(item != null && item.remainBuyTimes > 0 && item.shopItem.valueable) {
				hasValuableItem = true;
			}
		}

		if(hasValuableItem) {
			WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("提示"), I18nMessagesManager.gettext("商店中有贵重物品尚未购买，是否确定刷新？"), I18nMessagesManager.gettext("刷新"), delegate() {
				ShopModel.Instance.refreshRandomShop( _shopInfo.id, ShowRandomItem);
			});
		}
		else {
			ShopModel.Instance.refreshRandomShop( _shopInfo.id, ShowRandomItem);
		}
	}
	
	/// <summary>
	/// Stops the countdown before closing so InvokeRepeating does not keep calling OnRandomTime.
	/// </summary>
	private void onCloseBtn(){
		if(_isTimer) {
			CancelInvoke("OnRandomTime");
			_isTimer = false;
		}
		ProxyShopModule.Close();
	}
	
	/// <summary>
	/// Removes the handler added in setShopId so PlayerModel.Instance no longer calls into this
	/// destroyed component.
	/// </summary>
	void OnDestroy(){
		PlayerModel.Instance.OnWealthChanged -= OnWealthChanged;
	}
}
