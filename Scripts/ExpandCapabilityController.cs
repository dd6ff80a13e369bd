/*
 * Drives the capacity-expansion dialog for either the backpack or the pet cage. A caller picks the
 * mode with expandBackpack or expandPetCage, which set _state and, through handleMaxCount and
 * handleOneMax, work out how many slots remain and the one-click price. Each frame, Update clamps
 * the typed count into 1.._maxCount and lets handleCost reprice it only when the count has
 * changed, using _currCount as the cache key. The OK and one-click buttons close the dialog first
 * and then send the server request. For the pet cage, success also updates the local capacity and
 * fires the stored callback once.
 */
using UnityEngine;
using System;
using com.obrevel.xy.modules.player.data;
using cn.gecko.broadcast;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.player.dto;

public class ExpandCapabilityController : MonoBehaviour {

	public enum StateType{
		Backpack,
		PetCage
	}

	public UILabel nameLabel;
	public UILabel tipLabel;
	public UILabel countLabel;
	public UILabel okLabel;
	public UISprite CostSprite;
	public UILabel CostLabel;
	public UIButton okBtn;
	public UIButton maxExpandBtn;
	public UILabel maxExpandTipslbl;
	/// <summary>
	/// Selected mode; every branch in the pricing, clamping and request methods tests this field.
	/// </summary>
	private StateType _state;
	/// <summary>
	/// Slots still available, computed as max capacity minus current capacity; zero means the
	/// container is full.
	/// </summary>
	private int _maxCount;
	/// <summary>
	/// Count that _cost was last computed for. handleCost skips work while the label still shows
	/// this value, and handleMaxCount resets it to 0 to force a reprice.
	/// </summary>
	private int _currCount;
	private int _id;
	/// <summary>
	/// Total gold price for the count in countLabel, recomputed in handleCost and checked by
	/// OnOkBtn.
	/// </summary>
	private int _cost;
	/// <summary>
	/// One-click price minus the gold already spent on earlier expansions. When this is zero or
	/// negative, OnMaxExpandBtn skips the gold check.
	/// </summary>
	private int _pay;
	/// <summary>
	/// Set only by expandPetCage; invoked once after a successful pet-cage expansion and then
	/// cleared.
	/// </summary>
	private Action _expandCallBack;

	void Start () {
		
	}
	
	/// <summary>
	/// Runs every frame so hand-typed values are normalised: unparsable or non-positive text
	/// becomes 1, then anything above _maxCount is cut down. When _maxCount is 0, the label is set
	/// to 1 and then clamped to 0 in the same frame, so it stays at 0 and OnOkBtn returns without a
	/// request.
	/// </summary>
	void Update () {
		int quantity = 1;
		try{
			quantity = Convert.ToInt32(countLabel.text);
			if(quantity <= 0 ){
				quantity = 1;
				countLabel.text = "1";
			}
		} catch (Exception e) {
			quantity = 1;
			countLabel.text = "1";
		}
		if(_state == StateType.Backpack){
			if(quantity > _maxCount ){
				countLabel.text = _maxCount.ToString();
			}
		}else if(_state == StateType.PetCage){
			if(quantity > _maxCount ){
				countLabel.text = _maxCount.ToString();
			}
		}
		// handleCost compares against _currCount, so its pricing loop only runs on frames where
		// the count changed.
		if(CostLabel!=null)
		{
			handleCost(Convert.ToInt32(countLabel.text), _state);
			CostLabel.text = _cost.ToString();
		}
		
	}

	/// <summary>
	/// Backpack mode takes its remaining count from PacketModel; unlike expandPetCage, it leaves
	/// countLabel and the callback as they are.
	/// </summary>
	public void expandBackpack(){
		_state = StateType.Backpack;
		handleMaxCount(_state);
		nameLabel.text = I18nMessagesManager.gettext("扩充背包");
	}
	/// <summary>
	/// defaultCount seeds the label, but handleMaxCount then resets _currCount to 0 so the next
	/// Update prices it. With no room left, the dialog becomes a notice: the one-click button is
	/// hidden, OK is centred horizontally and its label changes.
	/// </summary>
	public void expandPetCage(int defaultCount, string tips, Action expandCallBack){
		countLabel.text = defaultCount.ToString();
		_currCount = defaultCount;
		_expandCallBack = expandCallBack;
		_state = StateType.PetCage;
		handleMaxCount(_state);
		if(_maxCount > 0){
			if(String.IsNullOrEmpty(tips)){
				nameLabel.text = I18nMessagesManager.gettext("扩充妖笼");
			}else{
				nameLabel.text = tips;
			}
		}else{
			nameLabel.text = I18nMessagesManager.gettext("妖笼空间已达上限，无法再扩充。");
			okLabel.text = I18nMessagesManager.gettext("确定");
			NGUITools.SetActiveSelf(maxExpandBtn.gameObject, false);
			okBtn.gameObject.transform.localPosition = new Vector3(0, okBtn.gameObject.transform.localPosition.y, okBtn.gameObject.transform.localPosition.z);
		}
	}

	/// <summary>
	/// Remaining slots are the matching model's max capacity minus its current capacity.
	/// handleOneMax is called here so the one-click tip is ready when the dialog opens.
	/// </summary>
	private void handleMaxCount(StateType type){
		_currCount = 0;
		if(_state == StateType.Backpack){
			_maxCount = PacketModel.Instance.getMaxCapability() - PacketModel.Instance.getCapability();
		}else if(_state == StateType.PetCage){
			_maxCount = PetCageModel.Instance.getMaxCapability() - PetCageModel.Instance.getCapability();
		}
		tipLabel.text = I18nMessagesManager.gettext("还可扩充数量:")+_maxCount;
		handleOneMax();
	}
	
	/// <summary>
	/// Prices each extra slot from the current capacity upward and sums them. For the backpack,
	/// slot index i costs ceil((capacity + i - base factor 1000) * base factor 1086 / 10000 + base
	/// factor 1087). Example with capacity 40, factors 40, 5000 and 10, and count 2: 10 +
	/// ceil(10.5) = 21. The pet cage uses its initial capacity and factors 1081/1082, and truncates
	/// each slot with an int cast instead of rounding up.
	/// </summary>
	private void handleCost( int count, StateType type){
		if(_currCount != count){
			if(_state == StateType.Backpack){
				_cost = 0;
				int currCapsity = PacketModel.Instance.getCapability();
				for(int index = 0; index < count; index++){
					_cost += (int)Math.Ceiling((currCapsity + index - AppUtils.getBaseFactor(1000)) * AppUtils.getBaseFactor(1086) / 10000 + AppUtils.getBaseFactor(1087));
				}
			}else if(_state == StateType.PetCage){
				_cost = 0;
				int currCapsity = PetCageModel.Instance.getCapability();
				for(int index = 0; index < count; index++){
					_cost += (int)((currCapsity + index - PetCageModel.Instance.getInitCapability()) * AppUtils.getBaseFactor(1081) / 10000 +  AppUtils.getBaseFactor(1082));
				}
			}
			
			_currCount = count;
			
			// Only changes the tip text; the gold gate itself is CheckGoldPass in OnOkBtn.
			if(PlayerModel.Instance.GetWealth().gold<_cost){
				tipLabel.text = AppUtils.createColorText(I18nMessagesManager.gettext("元宝不足"),"FF0000");
			}
			else{
				tipLabel.text = I18nMessagesManager.gettext("还可扩充数量:")+_maxCount;
			}
		}
	}

	/// <summary>
	/// Sums what the already-bought slots cost, using the same per-slot formula as handleCost from
	/// index 0 at the initial capacity. It subtracts that sum from the fixed one-click price, so
	/// _pay is what the player still owes. When gold was already spent, the tip adds the returned
	/// amount as a third value.
	/// </summary>
	private void handleOneMax(){
		if(_state == StateType.Backpack){
			int _money = 0;
			int initQty = (int)AppUtils.getBaseFactor(1000);
			for (int i = 0; i < PacketModel.Instance.getCapability()-initQty; i++) {
				_money += (int)Math.Ceiling((i) * AppUtils.getBaseFactor(1086) / 10000 
				                                   + AppUtils.getBaseFactor(1087));
			}
			int defaultQty = (int)AppUtils.getBaseFactor(1317);
			_pay = defaultQty-_money;
			if(_money>0){
				maxExpandTipslbl.text = AppUtils.toText(I18nMessagesManager.gettext("一键扩充：直接消耗{}元宝扩充到{}格，并返还之前扩充消耗的{}元宝")
				                                        , defaultQty.ToString(), AppUtils.getBaseFactor(1001).ToString(), _money.ToString());
			} else {
				maxExpandTipslbl.text = AppUtils.toText(I18nMessagesManager.gettext("一键扩充：直接消耗{}元宝扩充到{}格")
				                                        , defaultQty.ToString(), AppUtils.getBaseFactor(1001).ToString());
			}

		}
		else if(_state == StateType.PetCage){
			int _money = 0;
			int initQty = PetCageModel.Instance.getInitCapability();
			for (int i = 0; i < PetCageModel.Instance.getCapability()-initQty; i++) {
				_money += (int)((i) * AppUtils.getBaseFactor(1081) / 10000 
				                + AppUtils.getBaseFactor(1082));
			}
			int defaultQty = (int)AppUtils.getBaseFactor(1318);
			_pay = defaultQty-_money;
			if(_money>0){
				maxExpandTipslbl.text = AppUtils.toText(I18nMessagesManager.gettext("一键扩充：直接消耗{}元宝扩充到{}格，并返还之前扩充消耗的{}元宝")
				                                        , defaultQty.ToString(), AppUtils.getBaseFactor(1080).ToString(), _money.ToString());
			} else {
				maxExpandTipslbl.text = AppUtils.toText(I18nMessagesManager.gettext("一键扩充：直接消耗{}元宝扩充到{}格")
				                                        , defaultQty.ToString(), AppUtils.getBaseFactor(1080).ToString());
			}

		}
	}
	
	/// <summary>
	/// The dialog is closed before validation, so a zero count or a failed gold check simply
	/// dismisses it. Only the pet-cage reply updates local capacity here; the backpack branch just
	/// shows a tip.
	/// </summary>
	public void OnOkBtn() {
		OnClose();
		int count = Convert.ToInt32(countLabel.text);
		if(count == 0){ 
			return;
		}
		if (!AppUtils.CheckGoldPass(_cost)) {
			return;
		}
		if(_state == StateType.Backpack){
			ServiceRequestAction.requestServer( BackpackService.expandCapability(count), I18nMessagesManager.gettext("扩充容量"),delegate(GeneralResponse e){
				TipManager.AddGreenTip(I18nMessagesManager.gettext("背包成功扩充容量"));
			}); 
		}else if( _state == StateType.PetCage ){
			ServiceRequestAction.requestServer( PetService.expandCapability(count), I18nMessagesManager.gettext("扩充容量"),delegate(GeneralResponse e){
				TipManager.AddGreenTip(I18nMessagesManager.gettext("妖笼成功扩充容量"));
				// On success, adds the requested count to the model's capacity.
				PetCageModel.Instance.setCapability(PetCageModel.Instance.getCapability()+count);
				if(_expandCallBack != null )
				{
					_expandCallBack();
					_expandCallBack = null;
				}
			}); 
		}
	}
	
	/// <summary>
	/// Raises the count by one, capped at _maxCount. Unparsable text restarts at 1 and so becomes
	/// 2.
	/// </summary>
	public void OnAddBtn() {
		int quantity = 1;
		try{
			quantity = Convert.ToInt32(countLabel.text);
		} catch (Exception e) {
			quantity = 1;
			countLabel.text = "1";
		}
		quantity ++;
		if(_state == StateType.Backpack){
			if(quantity > _maxCount ){
				countLabel.text = _maxCount.ToString();
			}else{
				countLabel.text = quantity.ToString();
			}
		}else if(_state == StateType.PetCage){
			if(quantity > _maxCount ){
				countLabel.text = _maxCount.ToString();
			}else{
				countLabel.text = quantity.ToString();
			}
		}
	}
	/// <summary>
	/// Lowers the count, but never below 1.
	/// </summary>
	public void OnSubBtn() {
		int quantity = 1;
		try{
			quantity = Convert.ToInt32(countLabel.text);
		} catch (Exception e) {
			quantity = 1;
			countLabel.text = "1";
		}
		if(quantity > 1 ){
			quantity --;
			countLabel.text = quantity.ToString();
		}
	}
	/// <summary>
	/// The gold check only runs when _pay is positive; if gold falls short, a recharge confirmation
	/// opens instead of the request. On pet-cage success, the capacity is set to the same target,
	/// base factor 1080, that the tip shows.
	/// </summary>
	private void OnMaxExpandBtn()
	{
		OnClose();
		if(_pay > 0){
			if(PlayerModel.Instance.GetPlayer().wealth.gold < _pay){
				WindowManager.openConfirmWindowUserDefault(
					I18nMessagesManager.gettext("您的元宝不足，是否马上充值？"),
					I18nMessagesManager.gettext("充值"),
					delegate(){
						ProxyPayModule.Open(-23);
						ProxyMainModule.Close();
                    },
					I18nMessagesManager.gettext("稍后充值"));
				return;
			}
		}
		if(_state == StateType.Backpack){
			ServiceRequestAction.requestServer( BackpackService.autoMaxBackpack(), I18nMessagesManager.gettext("一键扩充背包"), delegate(GeneralResponse e){
				TipManager.AddGreenTip(I18nMessagesManager.gettext("一键扩充背包成功"));
			}); 
		}else if( _state == StateType.PetCage ){
			ServiceRequestAction.requestServer( PetService.autoMaxPetCage(), I18nMessagesManager.gettext("一键扩充妖笼"), delegate(GeneralResponse e){
				TipManager.AddGreenTip(I18nMessagesManager.gettext("一键扩充妖笼成功"));
				PetCageModel.Instance.setCapability((int)AppUtils.getBaseFactor(1080));
				if(_expandCallBack != null )
				{
					_expandCallBack();
					_expandCallBack = null;
				}
			}); 
		}
	}
	public void OnClose() {
		ProxyShopModule.CloseExpand();
	}
}
