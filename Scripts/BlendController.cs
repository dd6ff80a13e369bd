/*
 * Lists the pack's type-4 items as draggable rows in a grid, lets the player drop them into three
 * blend slots, and keeps a result preview and two action buttons in step with what those slots
 * hold. The slot callbacks wired in _InitBlendSlot gate each drop and, on every count change,
 * rebuild the labels and preview sprite from the slot contents. Both request handlers check silver
 * and pack space, subscribe to pack update notices, then send the distinct slot item ids to the
 * server. While subscribed, mix-loss notices take counts out of the blend slots and mix-gain
 * notices add counts to the grid rows; every response path and OnDestroy unsubscribe again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using cn.gecko.player.msg;
using cn.gecko.player.data;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.services;

public class BlendController:IntensifyBaseController {

    /// <summary>
    /// Payload placed in the Data of every TSInvGameItem built here; IsSameItem, the DataCache
    /// lookups and BlendItem.OnEquipNotify all read its itemId.
    /// </summary>
    public class GemData{
        public  int itemId{get;set;}
    }

    //--------UI Elements---------

    public TSStorageSlot _BlendSlot1;
    public TSStorageSlot _BlendSlot2;
    public TSStorageSlot _BlendSlot3;
    public UISprite _ResultRandomDiamondSprite;
    public UISprite _ResultIconSprite;
    public UISprite _ResultIconQualitySprite;
    public UILabel _ResultMaxLimitLabel;
    public UILabel _ResultNeedSilverLabel;
    public UILabel _ResultSuccessRateLabel;
    public GameObject _AllInOneButtonObject;
    public GameObject _BlendButtonObject;
    public GameObject _leftGridObj;

    //---------------------------

    private GameObject mListItemPrefab;
    /// <summary>
    /// Gems needed per blend, read in Init; UpdateResultLabel divides the slot total by it, so it
    /// must not be zero.
    /// </summary>
    private int mNeedGemPerCount;
    private int mTotalCount;
    /// <summary>
    /// Silver cost for the current slot grade, refreshed by UpdateResultLabel and zero whenever the
    /// slots hold less than one blend's worth; both request handlers check it with CheckSilverPass.
    /// </summary>
    private int mUpgradeSilverConsume;
    /// <summary>
    /// Maps item id to its grid row; only _AddGemItems adds entries, so several pack entries with
    /// one id share a single row and Equip finds that row again.
    /// </summary>
    private Dictionary<int,GameObject> _gemDict;

    /// <summary>
    /// InitGemItems and Equip depend on the row prefab and dictionary created here.
    /// </summary>
    protected override void Init() {
        base.Init();
        mListItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabIntensifyContent/BlendItem") as GameObject;
        mNeedGemPerCount = AppUtils.GetStaticConfigValue(1056,3);
        _gemDict = new Dictionary<int, GameObject>();
    }

    /// <summary>
    /// Slots are wired before rows are built, and the final refresh with count 0 recomputes the
    /// preview so both buttons start disabled while the slots are empty.
    /// </summary>
    protected override void ViewWillAppear(bool animated_) {
        base.ViewWillAppear(animated_);
        InitBlendSlots();
        InitGemItems();
        OnBlendSlotImageCountChanged(0);
    }

    /// <summary>
    /// Unsubscribing here stops pack notices from reaching this controller after it is destroyed,
    /// even if a request never answered.
    /// </summary>
    protected override void OnDestroy(){
        base.OnDestroy();
        UnregisterPacketUpdateCallback();
        TSStorageSlot.ClearAll();
    }
    
    //--------------- Blend Items Slots Callback --------

    private void InitBlendSlots() {
        _InitBlendSlot(_BlendSlot1);
        _InitBlendSlot(_BlendSlot2);
        _InitBlendSlot(_BlendSlot3);
    }
    
    /// <summary>
    /// Blend slots get the strict drop check and the count-changed hook that refreshes the preview;
    /// grid rows get PutSlotCondition instead, which accepts everything.
    /// </summary>
    private void _InitBlendSlot(TSStorageSlot slot_) {
        slot_.onCustomCondition = PutSlotConditionForBlendSlots;
        slot_.onCustomPickCondition = PickSlotCondition;
        slot_.onSameItem = IsSameItem;
        slot_.onNumberOfPickItem = NumberOfPickItem;
        slot_.onGameItemCountChanged = OnBlendSlotImageCountChanged;
        slot_.onEquip = OnBlendSlotEquip;
    }

    /// <summary>
    /// Cell names are the running gem index padded to ten digits, e.g. the third gem gives
    /// "0000000003", so that with sorting on the grid keeps pack order. The index also advances for
    /// entries merged into an existing row.
    /// </summary>
    private void InitGemItems() {
        List<PackItemDto> dtoList = PacketModel.Instance.getData();
        int maxCapability = PacketModel.Instance.getCapability();
        int count = dtoList.Count;
        int gemIndex = 0;
        for(int i = 0;i < count;i++){
            PackItemDto dto = dtoList[i];
            XYItem itemObject = dto.item;
            if(itemObject != null && itemObject.itemType == 4){
                string cellname = (gemIndex + 1).ToString();
                cellname = cellname.PadLeft(10,'0');
                _AddGemItems(dto,cellname);
                gemIndex++;
            }
        }
        UIGrid grid = _leftGridObj.GetComponent<UIGrid>();
        grid.sorted = true;
        grid.repositionNow = true;
    }

    /// <summary>
    /// For a known id the pack entry's count is added to the existing row and its slot item;
    /// otherwise a row is instantiated, named, filled and recorded in _gemDict.
    /// </summary>
    private void _AddGemItems(PackItemDto dto_,string cellName_){
        if(_gemDict.ContainsKey(dto_.itemId)){
            var gemObj = _gemDict[dto_.itemId];
            BlendItem gemItem = gemObj.GetComponent<BlendItem>();
            gemItem.Number += dto_.count;
            
            TSStorageSlot slot = gemObj.GetComponent<TSStorageSlot>();
            // The row's slot is empty once all its gems were dragged out, so a fresh item is built
            // from this entry instead of adding to a null item.
            if(slot.gameItem == null){
                GemData gemData = new GemData();
                gemData.itemId = dto_.itemId;
                TSInvGameItem newItem = new TSInvGameItem();
                newItem.IconName = dto_.item.icon;
                newItem.ItemType = -1;
                newItem.Data = gemData;
                newItem.Count = dto_.count;
                newItem.Quality = dto_.item.quality;
                slot.gameItem = newItem;
            }else{
                slot.gameItem.Count += dto_.count;
            }
            return;
        }
        GameObject charObject = Utility.AddChild(_leftGridObj,mListItemPrefab,0f,0f,0f);
        charObject.name = cellName_;
        BlendItem item = charObject.GetComponent<BlendItem>();
        item.GemId = dto_.itemId;
        item.EquipmentName = dto_.item.name;
        item.Number = dto_.count;
        item.IconQualitySpriteName = string.Format("ItemQuality_{0}",dto_.item.quality);  

        TSStorageSlot slot1 = charObject.GetComponent<TSStorageSlot>();
        // The slot reports equip and unequip to the row object by these method names, which must
        // match the private handlers in BlendItem.
        slot1.eventReceiver = charObject;
        slot1.equipMethodName = "OnEquipNotify";
        slot1.unequipMethodName = "OnUnequipNotify";
        slot1.onCustomCondition = PutSlotCondition;
        slot1.onCustomPickCondition = PickSlotCondition;
        slot1.onSameItem = IsSameItem;
        slot1.onNumberOfPickItem = NumberOfPickItem;

        GemData data = new GemData();
        data.itemId = dto_.itemId;
        TSInvGameItem gameItem = new TSInvGameItem();
        gameItem.IconName = dto_.item.icon;
        gameItem.ItemType = -1;
        gameItem.Data = data;
        gameItem.Count = dto_.count;
        gameItem.Quality = dto_.item.quality;
        slot1.gameItem = gameItem;

        _gemDict.Add(dto_.itemId,charObject);
    }

    //----------------- Blend Result UI Data Grid -------

    private void UpdateResultSprite() {
        if(IsAllEmpty() || IsHaveDifferentGemInSlots()) {
            _ResultIconSprite.alpha = 0f;
            _ResultIconQualitySprite.alpha = 0f;
            _ResultRandomDiamondSprite.alpha = 1f;
        } else {
            _ResultIconSprite.alpha = 1f;
            _ResultIconQualitySprite.alpha = 1f;
            _ResultRandomDiamondSprite.alpha = 0f;
            Gem gem = GetGemAtFirstSlot();
            _ResultIconSprite.spriteName = gem.icon;
            _ResultIconQualitySprite.spriteName = "ItemQuality_" + gem.quality;
        }
    }

    /// <summary>
    /// Example with three gems per blend: slot counts 2, 3 and 1 total 6, so max is 2; a total of 2
    /// gives max 0, zeroing every label and disabling both buttons. Rates are divided by 100 in
    /// integer arithmetic, so an upgradeRate of 7550 shows as "75%". A positive VIP gemMixRate is
    /// appended in green using NGUI colour markup.
    /// </summary>
    private void UpdateResultLabel(){
        int itemCount = _GetCountInSlot(_BlendSlot1) + _GetCountInSlot(_BlendSlot2) + _GetCountInSlot(_BlendSlot3);
        mTotalCount = itemCount;
        int max = itemCount / mNeedGemPerCount;
        if(itemCount == 0 || max == 0) {
            _ResultMaxLimitLabel.text = "0";
            _ResultNeedSilverLabel.text = "0";
            _ResultSuccessRateLabel.text = "0%";
            mUpgradeSilverConsume = 0;
            SetButtonStatus(_AllInOneButtonObject,false);
            SetButtonStatus(_BlendButtonObject,false);
            return;
        }
        _ResultMaxLimitLabel.text = max.ToString();
        // All slots share one grade because drops of another grade are refused, so the first
        // filled slot's grade stands for all.
        int grade = GetGradeInSlots();

        GemGradeData gemGradeData = DataCache.getDtoByCls<GemGradeData>(grade);
        mUpgradeSilverConsume = gemGradeData.upgradeSilverConsume;
        _ResultNeedSilverLabel.text = mUpgradeSilverConsume.ToString();
        if(PlayerModel.Instance.GetVip().vip.gemMixRate <= 0){
            _ResultSuccessRateLabel.text = string.Format("{0}%",gemGradeData.upgradeRate / 100);
        }else{
            _ResultSuccessRateLabel.text = string.Format("{0}% + [00ff00]{1}%[-]",gemGradeData.upgradeRate / 100,PlayerModel.Instance.GetVip().vip.gemMixRate / 100);
        }
        SetButtonStatus(_AllInOneButtonObject,true);
        SetButtonStatus(_BlendButtonObject,true);
    }

    //----------------- Utility Function ----------------

    int _GetCountInSlot(TSStorageSlot slot_){
        if(slot_.gameItem == null){ return 0;}
        return slot_.gameItem.Count;
    }

    /// <summary>
    /// Resolves slot to GemData to Gem through DataCache; the result is null for an empty slot or
    /// an item that is not a Gem.
    /// </summary>
    GemData _GetGemDataInSlot(TSStorageSlot slot_){
        if(slot_.gameItem == null){ return null;}
        return slot_.gameItem.Data as GemData;
    }

    Gem _GetGemInSlot(TSStorageSlot slot_){
        GemData data = _GetGemDataInSlot(slot_);
        return _GetGemInSlot(data);
    }

    Gem _GetGemInSlot(GemData gemData_){
        if(gemData_ == null){ return null;}
        GeneralItem generalItem = DataCache.getDtoByCls<GeneralItem>(gemData_.itemId);
        return generalItem as Gem;
    }

    /// <summary>
    /// Checks slots 1, 2 and 3 in order and returns -1 when none holds a Gem.
    /// </summary>
    int GetGradeInSlots() {
        Gem gem = _GetGemInSlot(_BlendSlot1);
        if(gem != null) {
            return gem.grade;
        }
        gem = _GetGemInSlot(_BlendSlot2);
        if(gem != null) {
            return gem.grade;
        }
        gem = _GetGemInSlot(_BlendSlot3);
        if(gem != null) {
            return gem.grade;
        }
        return -1;
    }

    /// <summary>
    /// Returns true, blocking the drop, when the id is not a Gem, its grade has no GemGradeData, or
    /// nextGrade is 0.
    /// </summary>
    bool IsGemGradeLimit(GemData curData_) {
        Gem gem = _GetGemInSlot(curData_);
        if(gem == null){ return true;}

        GemGradeData gemGradeData = DataCache.getDtoByCls<GemGradeData>(gem.grade);
        return gemGradeData == null || gemGradeData.nextGrade == 0;
    }

    /// <summary>
    /// Empty slots and a non-Gem candidate count as grade -1, which IsSameValue treats as matching
    /// anything. Example: slot 1 at grade 2, others empty, candidate grade 3 gives true.
    /// </summary>
    bool IsHaveDifferentLevelInSlots(GemData curData_) {
        Gem gem1 = _GetGemInSlot(_BlendSlot1);
        Gem gem2 = _GetGemInSlot(_BlendSlot2);
        Gem gem3 = _GetGemInSlot(_BlendSlot3);
        Gem gemCur = _GetGemInSlot(curData_);

        int gem1grade = -1;
        int gem2grade = -1;
        int gem3grade = -1;
        int curGrade = -1;

        if(gem1 != null){gem1grade = gem1.grade;}
        if(gem2 != null){gem2grade = gem2.grade;}
        if(gem3 != null){gem3grade = gem3.grade;}
        if(gemCur != null){curGrade = gemCur.grade;}

        return (!IsSameValue(curGrade,gem1grade)) || 
               (!IsSameValue(curGrade,gem2grade)) || 
               (!IsSameValue(curGrade,gem3grade));
    }

    bool IsAllEmpty() {
        return _BlendSlot1.gameItem == null && _BlendSlot2.gameItem == null && _BlendSlot3.gameItem == null;
    }

    /// <summary>
    /// Gems of equal grade can still differ in mainPropertyId; any pair of filled slots that
    /// differs makes this true, and empty slots are ignored.
    /// </summary>
    bool IsHaveDifferentGemInSlots() {
        Gem gem1 = _GetGemInSlot(_BlendSlot1);
        Gem gem2 = _GetGemInSlot(_BlendSlot2);
        Gem gem3 = _GetGemInSlot(_BlendSlot3);

        int id1 = -1;
        int id2 = -1;
        int id3 = -1;

        if(gem1 != null){id1 = gem1.mainPropertyId;}
        if(gem2 != null){id2 = gem2.mainPropertyId;}
        if(gem3 != null){id3 = gem3.mainPropertyId;}

        return (!IsSameValue(id1,id2)) || (!IsSameValue(id2,id3)) || (!IsSameValue(id1,id3));
    }

    /// <summary>
    /// -1 marks an empty or unresolved slot and matches any value.
    /// </summary>
    bool IsSameValue(int left, int right) {
        if(left == -1 || right == -1) { return true; }
        return left == right;
    }

    /// <summary>
    /// Collects distinct item ids in slot order, without counts: slots holding 1001, 1001 and 1002
    /// give "1001,1002". Returns null when all slots are empty, which both handlers rule out
    /// beforehand.
    /// </summary>
    private string GetItemsFormatedString() {
        List<int> list = new List<int>(4);
        if(_BlendSlot1.gameItem != null) {
            GemData data = _BlendSlot1.gameItem.Data as GemData;
            if(data != null && list.IndexOf(data.itemId) == -1) {
                list.Add(data.itemId);
            }
        }

        if(_BlendSlot2.gameItem != null) {
            GemData data = _BlendSlot2.gameItem.Data as GemData;
            if(data != null && list.IndexOf(data.itemId) == -1) {
                list.Add(data.itemId);
            }
        }

        if(_BlendSlot3.gameItem != null) {
            GemData data = _BlendSlot3.gameItem.Data as GemData;
            if(data != null && list.IndexOf(data.itemId) == -1) {
                list.Add(data.itemId);
            }
        }
        if(list.Count == 0) { return null; }
        string[] resultStr = new string[list.Count];
        for(int i = 0,max = list.Count; i < max;i++) {
            resultStr[i] = list[i].ToString();
        }
        return string.Join(",",resultStr);
    }

    /// <summary>
    /// Takes the first filled slot and returns the Gem at its nextId, i.e. the blend result shown
    /// in the preview.
    /// </summary>
    private Gem GetGemAtFirstSlot() {
        Gem gem = _GetGemInSlot(_BlendSlot1);
        if(gem == null) {
            gem = _GetGemInSlot(_BlendSlot2);
        }
        if(gem == null) {
            gem = _GetGemInSlot(_BlendSlot3);
        }
        if(gem == null) { return null;}
        GeneralItem dto2 = DataCache.getDtoByCls<GeneralItem>(gem.nextId);
        return dto2 as Gem;
    }

    //----------------- Blend Iventory Callback -------------

    private bool PutSlotCondition(TSInvGameItem selfItem, TSInvGameItem placeItem) {
        return true;
    }

    /// <summary>
    /// The occupied-slot check comes first, so placeItem.Data is only read for an empty slot; each
    /// refusal also shows a red tip.
    /// </summary>
    private bool PutSlotConditionForBlendSlots(TSInvGameItem selfItem, TSInvGameItem placeItem) {
        if(selfItem != null) {
            TipManager.AddRedTip(I18nMessagesManager.gettext("请先取出此处的宝石"));
            return false;
        }
        GemData data = placeItem.Data as GemData;
        if(IsGemGradeLimit(data)) {
            TipManager.AddRedTip(I18nMessagesManager.gettext("宝石已达到最大等级"));
            return false;
        }
        if(IsHaveDifferentLevelInSlots(data)) {
            TipManager.AddRedTip(I18nMessagesManager.gettext("只能合成相同等级的宝石"));
            return false;
        }
        return true;
    }

    private bool PickSlotCondition(TSInvGameItem item) {
        return true;
    }

    /// <summary>
    /// Matching Data references count as the same item; otherwise both payloads are cast to GemData
    /// and their itemIds compared.
    /// </summary>
    private bool IsSameItem(TSInvGameItem selfItem, TSInvGameItem placeItem) {
        if(selfItem.Data == placeItem.Data) { return true;}
        GemData selfData = selfItem.Data as GemData;
        GemData placeData = placeItem.Data as GemData;
        return selfData.itemId == placeData.itemId;
    }

    private int NumberOfPickItem() {
        return -1;
    }

    /// <summary>
    /// The count argument is ignored; labels and sprite are rebuilt from all three slots.
    /// </summary>
    private void OnBlendSlotImageCountChanged(int newCount_) {
        UpdateResultLabel();
        UpdateResultSprite();
    }

    private void OnBlendSlotEquip(int id_, TSInvGameItem item_) {
        
    }

    //-------------------- snack Server Data ------------

    private void OnAllInOneBlendButtonClicked() {
        if(IsAllEmpty()) {
            return;
        }
        if(!AppUtils.CheckSilverPass(mUpgradeSilverConsume,null)){
            return;
        }
        if(PacketModel.Instance.IsFull()){
            TipManager.AddRedTip(I18nMessagesManager.gettext("背包已满,不能合成"));
            return;
        }
        RegisterPacketUpdateCallback();
        ServiceRequestAction.requestServer(PetEquipmentService.autoCompose(GetItemsFormatedString()),I18nMessagesManager.gettext("正在一键合成..."),
                                                    OnRequestBlendsInOneSuccessed,
                                                    OnRequestBlendsInOneFailed,
                                                    OnRequestBlendsInOneTimeoutOrGiveup,
                                                    OnRequestBlendsInOneTimeoutOrGiveup);
    }

    /// <summary>
    /// An errorMsg in the result is shown as a red tip, but the result module opens in either case.
    /// </summary>
    private void OnRequestBlendsInOneSuccessed(cn.gecko.broadcast.GeneralResponse e){
        UnregisterPacketUpdateCallback();
        var gemAutoMixResultDto = e as com.obrevel.xy.modules.pet.dto.GemAutoMixResultDto;
        if (!String.IsNullOrEmpty(gemAutoMixResultDto.errorMsg))
		{
		    TipManager.AddRedTip(gemAutoMixResultDto.errorMsg);
		}

		ProxyGemMixResultModule.Open(gemAutoMixResultDto);
    }

    private void OnRequestBlendsInOneFailed(cn.gecko.broadcast.ErrorResponse errorResponse){
        UnregisterPacketUpdateCallback();
        TipManager.AddRedTip(errorResponse.message);
    }

    private void OnRequestBlendsInOneTimeoutOrGiveup(){
        UnregisterPacketUpdateCallback();
    }

    //----------------Blend Button Data Request-------------

    private void OnBlendButtonClicked() {
        if(IsAllEmpty()) {
            return;
        }
        if(!AppUtils.CheckSilverPass(mUpgradeSilverConsume,null)){ // 银两不够
            return;
        }
        if(PacketModel.Instance.IsFull()){
            TipManager.AddRedTip(I18nMessagesManager.gettext("背包已满,不能合成"));
            return;
        }
        RegisterPacketUpdateCallback();
        ServiceRequestAction.requestServer(PetEquipmentService.compose(GetItemsFormatedString()),I18nMessagesManager.gettext("正在合成..."),
                                                    OnRequestBlendSucessed,
                                                    OnRequestBlendFailed,
                                                    OnRequestBlendTimeoutOrGiveup,
                                                    OnRequestBlendTimeoutOrGiveup);
    }

    /// <summary>
    /// The success flag only picks a green or red tip; slot and row counts are changed by the pack
    /// notices.
    /// </summary>
    private void OnRequestBlendSucessed(cn.gecko.broadcast.GeneralResponse e){
        UnregisterPacketUpdateCallback();
        var gemMixResultDto = e as com.obrevel.xy.modules.pet.dto.GemMixResultDto;
        if (gemMixResultDto.success)
		{
			TipManager.AddGreenTip(I18nMessagesManager.gettext("合成成功"));
		}
		else
		{
			TipManager.AddRedTip(I18nMessagesManager.gettext("合成失败"));
		}
    }

    private void OnRequestBlendFailed(cn.gecko.broadcast.ErrorResponse errorResponse){
        UnregisterPacketUpdateCallback();
        TipManager.AddRedTip(errorResponse.message);
    }

    private void OnRequestBlendTimeoutOrGiveup(){
        UnregisterPacketUpdateCallback();
    }

    //------------------- packet callback -------------
    
    private void RegisterPacketUpdateCallback(){ 
        PacketModel.Instance.onPacketItemUpdateNotify+=OnPacketItemUpdateNotify;
    }

    private void UnregisterPacketUpdateCallback(){
        PacketModel.Instance.onPacketItemUpdateNotify-=OnPacketItemUpdateNotify;
    }

    //--------------------------

    private void OnPacketItemUpdateNotify(PackItemNotify notify){
        if (notify.traceType.code == "GEM_MIX_LOST")
		{
			HandleGemMixLost(notify);
		}
		else if (notify.traceType.code == "GEM_MIX_GAIN")
		{
			HandleGemMixGain(notify);
		}
    }

    /// <summary>
    /// Deleted entries remove their whole count as held in PacketModel. Updated entries remove the
    /// drop against the count PacketModel holds for that index, e.g. 7 to 4 removes 3; increases
    /// remove nothing.
    /// </summary>
    private void HandleGemMixLost(PackItemNotify notify){
        if (notify.deleteItems != null && notify.deleteItems.Count > 0)
		{
			var itemCount = notify.deleteItems.Count;
			for (int i = 0; i < itemCount; i++)
			{
				var deleteItem = notify.deleteItems[i];
				var packItemDto = PacketModel.Instance.GetPackItemDto(deleteItem);
				if (packItemDto == null)
					continue;
				Unequip(packItemDto.itemId, packItemDto.count);
			}
		}

		if (notify.updateItems != null && notify.updateItems.Count > 0)
		{
			var itemCount = notify.updateItems.Count;
			for (int i = 0; i < itemCount; i++)
			{
				var updateItem = notify.updateItems[i];
				if (updateItem == null)
					continue;

				var oldItem = PacketModel.Instance.GetPackItemDto(updateItem.index);
				if (oldItem == null)
					continue;

				var difference = oldItem.count - updateItem.count;
				if (difference > 0)
					Unequip(updateItem.itemId, difference);
			}
		}
    }

    /// <summary>
    /// The gain is the new count minus the count at that index, or minus 0 for a new index, which
    /// also marks the entry as new for Equip; non-positive gains are skipped.
    /// </summary>
    private void HandleGemMixGain(PackItemNotify notify){
        if (notify.updateItems != null && notify.updateItems.Count > 0)
		{
			var itemCount = notify.updateItems.Count;
			for (int i = 0; i < itemCount; i++)
			{
				var updateItem = notify.updateItems[i];
				if (updateItem == null)
					continue;

				var oldItem = PacketModel.Instance.GetPackItemDto(updateItem.index);
				var difference = updateItem.count - ((oldItem == null) ? 0 : oldItem.count);

				if (difference > 0)
					Equip(updateItem, difference, oldItem == null);
			}
		}
    }

    /// <summary>
    /// Spreads a removal over slots 1 to 3 holding this id. Example: removing 5 with slot 1 holding
    /// 3 and slot 2 holding 4 calls Unequip(5) on slot 1, leaves 2, then Unequip(2) on slot 2; the
    /// total then drops below 1 and slot 3 is left alone.
    /// </summary>
    private void Unequip(int itemId, int count){
        int totalCount = count, currentCount = 0;					
        if (totalCount > 0 && _BlendSlot1.gameItem != null)
        {
            GemData data = _BlendSlot1.gameItem.Data as GemData;
            if (data != null && data.itemId == itemId)
            {
                currentCount = _BlendSlot1.gameItem.Count;
                _BlendSlot1.Unequip(totalCount);
            }
        }
        // currentCount stays 0 for a slot with another id, so the remaining total passes on
        // unchanged.
        totalCount -= currentCount;
        currentCount = 0;

        if (totalCount > 0 && _BlendSlot2.gameItem != null)
        {
            GemData data = _BlendSlot2.gameItem.Data as GemData;
            if (data != null && data.itemId == itemId)
            {
                currentCount = _BlendSlot2.gameItem.Count;
                _BlendSlot2.Unequip(totalCount);
            }
        }
        totalCount -= currentCount;
        currentCount = 0;

        if (totalCount > 0 && _BlendSlot3.gameItem != null)
        {
            GemData data = _BlendSlot3.gameItem.Data as GemData;
            if (data != null && data.itemId == itemId)
            {
                currentCount = _BlendSlot3.gameItem.Count;
                _BlendSlot3.Unequip(totalCount);
            }
        }
    }

    /// <summary>
    /// For a known id and existing pack index, the gain is overlaid on the row's slot if it still
    /// holds that id, and the row number always grows. Otherwise a row named after the child count
    /// is added; if the id already has a row, _AddGemItems merges into it instead.
    /// </summary>
    private void Equip(PackItemDto dto_, int count,bool isNewBackpack)
    {
        int itemId = dto_.itemId;
        if(!isNewBackpack && _gemDict.ContainsKey(itemId)) {
            var gameObject = _gemDict[itemId];
            TSStorageSlot slot = gameObject.GetComponent<TSStorageSlot>();
            if (slot.gameItem != null)
			{
                GemData data = slot.gameItem.Data as GemData;
                if (data != null && data.itemId == itemId)
                {
                    TSInvGameItem gameItem = new TSInvGameItem();
                    gameItem.Count = count;
                    gameItem.Data = data;
                    gameItem.Quality = slot.gameItem.Quality;
                    slot.EquipOverlay(gameItem);
                }
            }
            BlendItem gemItem = gameObject.GetComponent<BlendItem>();
            // The row number grows by the difference, as the slot above does.
            gemItem.Number += count;
            return;
        }        
        int childCount = _leftGridObj.transform.childCount;
        string cellname = (childCount + 1).ToString();
        _AddGemItems(dto_,cellname.PadLeft(10,'0'));
        UIGrid grid = _leftGridObj.GetComponent<UIGrid>();
        grid.sorted = true;
        grid.repositionNow = true;
    }

    //----------------Utils Window---------------
    /// <summary>
    /// 设置Button状态
    /// </summary>
    void SetButtonStatus(GameObject go, bool isEnabled)
    {
        // Every UIButton under the object is switched and recoloured together, so nested buttons
        // follow the same state.
        UIButton[] buttons = go.GetComponentsInChildren<UIButton>();
        for (int i = 0, max = buttons.Length; i < max; i ++)
        {
            UIButton button = buttons[i];
            button.isEnabled = isEnabled;
            button.UpdateColor(isEnabled, true);
        }
    }

    private void OnShowHelp() {
        AppUtils.ShowHelpWindow(10, 0);
    }

}
