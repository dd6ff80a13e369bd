/*
 * Drives the gem-embedding screen. The left table lists backpack gems as draggable cells, and the
 * right group shows six slot positions around the chosen equipment. Each TSStorageSlot gets its
 * callbacks from here: the pick and drop conditions refuse while a task is pending, and the equip
 * notifications build a TaskData and send an embed, pick or move request. Success handlers patch
 * the dropped item's GemEmbedData and the cached equipment data, then clear the task, which allows
 * dragging again. A pick also waits for a backpack update notification before it ends.
 */
using UnityEngine;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using com.obrevel.xy.services;

/**
 * 镶嵌
 */
public class EmbedController : IntensifyBaseController
{
    /// <summary>
    /// Slot type values, written to observedItem.SlotType and TSInvGameItem.ItemType. Gem cells and
    /// usable slots use ItemType_Gem; locked slots use ItemType_UnavailableSlot.
    /// </summary>
    public const int ItemType_Gem = 1;
    public const int ItemType_UnavailableSlot = 2;
    
    /**
     * 镶嵌请求
     */
    public const int RequestType_Embed = 1;
    
    /**
     * 取下请求
     */
    public const int RequestType_Pick = 2;
    
    /**
     * 变更位置请求
     */
    public const int RequestType_Reposition = 3;
    
    public UnityEngine.GameObject _leftTableObj;
	public UnityEngine.GameObject _rightSlotGroupObj;
	public UILabel _itemNameLabel;
    public UnityEngine.GameObject _equipmentItemPos;
    public UISprite _addItemSprite;
    public UILabel _gemNameLabel;
    public UILabel _gemDescLabel;

    /// <summary>
    /// Local offsets of the slots under _rightSlotGroupObj. Index i is slot position i, and the
    /// array length fixes how many slots are drawn, usable or locked.
    /// </summary>
    private readonly UnityEngine.Vector3[] slotPosition = new UnityEngine.Vector3[] {
		new UnityEngine.Vector3(0,81,0),
		new UnityEngine.Vector3(87,40,0),
		new UnityEngine.Vector3(87,-55,0),
		new UnityEngine.Vector3(0,-93,0),
		new UnityEngine.Vector3(-87,-55,0),
		new UnityEngine.Vector3(-87,40,0),
	};

    /// <summary>
    /// Per-gem state carried in TSInvGameItem.Data. status says whether the gem is in the backpack
    /// (packbackIndex) or in a slot (position); -1 means it is not there.
    /// </summary>
    public class GemEmbedData{
    	public int gemId;
    	public GemEmbedStatus status;
    
    	public GemEmbedData (){
    		// Both fields start at -1, so new data is in neither place until a caller sets one.
    		status.packbackIndex = -1;
    		status.position = -1;
    	}
    
    	/// <summary>
    	/// Returns a new instance. status is a struct, so the assignment copies its fields, and
    	/// later status changes on one object do not reach the other.
    	/// </summary>
    	public GemEmbedData Copy (){
    		GemEmbedData copyone = new GemEmbedData();
    		copyone.gemId = gemId;
    		copyone.status = status;
    		return copyone;
    	}
    
    	public bool isInGemSlot {
    		get {
    			return status.isInGemSlot;
    		}
    	}
    
    	public bool isInPackback {
    		get {
    			return status.isInPackback;
    		}
    	}
    }

    public struct GemEmbedStatus{
    	public int packbackIndex;
    	public int position;
    
    	public bool isInGemSlot {
    		get {
    			return position != -1;
    		}
    	}
    
    	public bool isInPackback {
    		get {
    			return packbackIndex != -1;
    		}
    	}
    }

    /// <summary>
    /// The one pending server request: the gem data to update on success, the request kind, and the
    /// target slot position or backpack index.
    /// </summary>
    private class TaskData{
    	public GemEmbedData originalGemEmbedData;
    	public int requestType;
    	public TSInvGameItem nowItem;
    	public int position = -1;
    	public int index = -1;
    }

    List<GameObject> _gemItemCell;
	List<GameObject> _equipGemItemCell;
	GameObject[] _slots;
	/// <summary>
	/// Indexed by slot position and filled by PutItemToSlot with the same instances the slot items
	/// carry.
	/// </summary>
	public GemEmbedData[] _gemDataInSlot;
    
    private ItemCell mItemCell;
	
	/// <summary>
	/// Set by the drop conditions and used up by the next equip notification, which then skips
	/// HideGemInfo.
	/// </summary>
	private bool ignoreEquipStatus = false;

	/// <summary>
	/// True while a request is pending. Setting false drops the task and setting true does nothing,
	/// so only creating a TaskData makes the controller busy.
	/// </summary>
	public bool isBusy {
		get {
			return mTaskingData != null;
		}
		set {
			if (!value) {
				mTaskingData = null;
			}
		}
	}

    private GameObject mEmbedSlotPrefab;
    private GameObject mDraggableItemPrefab;
    private GameObject mItemCellPrefab;
	private TaskData mTaskingData = null;
	
    /// <summary>
    /// Loads the three prefabs and places one ItemCell at _equipmentItemPos with no data; clicking
    /// it opens the equipment selector.
    /// </summary>
    protected override void Init ()
    {
        base.Init ();
        mEmbedSlotPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(@"Prefabs/Module/MainView/TabView/TabIntensifyContent/EmbedSlot") as GameObject;
        mDraggableItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(@"Prefabs/Module/MainView/TabView/TabIntensifyContent/DraggableEquipmentItem") as GameObject;
        mItemCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(@"Prefabs/Module/MainView/TabView/TabPacketContent/ItemCellPrefab") as GameObject;

        GameObject itemCellInst = NGUITools.AddChild(_equipmentItemPos, mItemCellPrefab);
        mItemCell = itemCellInst.GetComponent<ItemCell>();

        mItemCell.setData(null, OnItemClick);
    }

    public void OnItemClick (PackItemDto dto)
    {
        // The selector reports its choice back through OnSelectItem.
        ProxyIntensifyItemSelectModule.Open (new IntensifyItemSelectController.OnIntensifyEquipmentSelectDelegate(OnSelectItem));
    }

    /// <summary>
    /// Stores the selection in the base-class fields, destroys the old gem and slot cells, then
    /// rebuilds the view.
    /// </summary>
    public void OnSelectItem (string petId_, object extraObject_, object extraObjectForEquip_)
    {
        petId = petId_;
        extraObject = extraObject_;
        extraObjectForEquip = extraObjectForEquip_;

        clearItemCell ();
        SetEquipmentInfo ();
    }

    protected override void ViewWillAppear (bool animated_)
    {
        base.ViewWillAppear (animated_);
        SetEquipmentInfo ();
    }

    /// <summary>
    /// With no valid selection, only the add sprite shows. Otherwise the code builds the label,
    /// then the slots, then the backpack gems.
    /// </summary>
    private void SetEquipmentInfo ()
    {
        if (!isVaild) {
            NGUITools.SetActiveSelf (_addItemSprite.gameObject, true);
            return;
        }
        NGUITools.SetActiveSelf (_addItemSprite.gameObject, false);
        InitEquipmentInfo ();
        InitSlotInfo ();
        InitItems ();
    }

    /// <summary>
    /// Destroys the GameObjects in both cell lists and nulls the lists; an empty list is left as it
    /// is.
    /// </summary>
    private void clearItemCell ()
    {
        if (_gemItemCell != null && _gemItemCell.Count > 0) {
            foreach (GameObject p in _gemItemCell) {
                NGUITools.Destroy (p);
            }
            _gemItemCell.Clear ();
            _gemItemCell = null;
	    }
        if (_equipGemItemCell != null && _equipGemItemCell.Count > 0) {
            foreach (GameObject p in _equipGemItemCell) {
                NGUITools.Destroy (p);
            }
            _equipGemItemCell.Clear ();
            _equipGemItemCell = null;
        }
    }

    protected override void OnDestroy ()
    {
        base.OnDestroy ();
		// Unsubscribes here too because RequestPickGem subscribes and only the end of a pick
		// unsubscribes.
		PacketModel.Instance.onPacketItemUpdateNotify -= OnPacketItemUpdateNotify;
		TSStorageSlot.ClearAll();
    }

    private void InitEquipmentInfo ()
    {
        Equipment equipment = equipmentDto.equipment;
        // Shows "<type name> - <equipment name>" in the colour of the equipment quality.
        _itemNameLabel.text = string.Format("{0} - {1}", EquipmentTypeName, equipment.name);
        _itemNameLabel.color = AppUtils.GetColorByItemQuality (equipment.quality);
        // Keeps OnItemClick on the cell, so clicking it again lets the user choose other
        // equipment.
        mItemCell.setData (PackItemUtils.getPackitemDto (equipmentDto), OnItemClick);
	}

	void InitItems(){
    	//获取到背包里面所有的宝石
    	_gemItemCell = new List<GameObject>();
    	// Item type 4 selects the items this screen lists; OnPacketItemUpdateNotify uses the same
    	// value.
    	List<PackItemDto> listDtos = PacketModel.Instance.getPacketItemListByItemType (4);
    	int maxItemCount = PacketModel.Instance.getCapability ();
    	int currentItemCount = PacketModel.Instance.getItemCount ();
    	// A backpack over capacity stops the method before any cell is made, so the table stays
    	// empty.
    	if (currentItemCount > maxItemCount) {
    		Debug.LogError ("currentItemCount > maxItemCount!");
    		return;
    	}
    	int pos = 0;
    	for (int i = 0; i < listDtos.Count; i++) {
    		PackItemDto curDto = listDtos [i];
            // Names are padded with zeros to ten digits so the sorted UITable keeps insertion
            // order: 0000000010 sorts after 0000000009.
            string okey = (pos + 1).ToString();
            okey = okey.PadLeft(10, '0');
            AddGemItemInPackback (okey, curDto, curDto.item.icon, curDto.count);
    		pos++;
		}

		// With no gems the label says so, and the table still gets its empty cells.
		if(pos == 0){
			_gemNameLabel.text = I18nMessagesManager.gettext("您目前没有宝石");
		}

		//补齐空缺的零件
		if (pos < maxItemCount) {
			// Adds at most 12 empty cells and never goes past capacity. With 3 gems and capacity
			// 50, min(15, 50) = 15, so 12 empty cells named 0000000004 to 0000000015; with 45
			// gems, only 5.
			maxItemCount = pos + 12 < maxItemCount ? pos + 12  : maxItemCount;
			for (int i = maxItemCount-pos; i > 0; i--) {
				string okey = (pos + 1).ToString ();
				okey = okey.PadLeft (10, '0');
				AddEmptyGemItemInPackback (okey);
				pos++;
			}
		}
		UITable table = _leftTableObj.GetComponent<UITable>();
		// Sorts by name, then asks the table to lay out again.
		table.sorted = true;
		table.repositionNow = true;
	}
    
    private void InitSlotInfo ()
    {
        _equipGemItemCell = new List<GameObject>();
        Equipment equipment = IntensifyItemController.GetEquipment (equipmentDto.equipmentId);
        int totalSlots = this.slotPosition.Length;
        // Slots 0 to holeCount-1 are usable and the rest up to six are locked; with holeCount 4,
        // positions 4 and 5 are locked.
        int enabledSlots = equipmentDto.equipmentExtraDto.holeCount;

        // These arrays cover only the usable slots, so an embedded gem's position must be below
        // holeCount for PutItemToSlot to find its slot.
        _slots = new GameObject[enabledSlots];
		_gemDataInSlot = new GemEmbedData[enabledSlots];

        for (int i = 0, num = enabledSlots; i < num; ++i) {
            CreateAvailableSlot (i);
        }

        for (int i = 0, num = totalSlots - enabledSlots; i < num; ++i) {
            CreateUnavailableSlot (enabledSlots + i);
        }
        
        List<EmbedGemProertyDto> embedGemList = equipmentDto.equipmentExtraDto.embedGemList;
        
        // The slots must exist before this loop runs, because PutItemToSlot looks them up by
        // position.
        for (int i = 0, num = embedGemList.Count; i < num; ++i) {
            EmbedGemProertyDto dto = embedGemList [i];
            PutItemToSlot (dto);
        }
    }
    
    void CreateAvailableSlot (int position)
    {
        Vector3 pos = slotPosition [position];
        GameObject newItem = Utility.AddChild (_rightSlotGroupObj, mEmbedSlotPrefab, pos.x, pos.y, pos.z);
        // Names count from one, so position 0 gives EmbedSlot1.
        newItem.name = string.Format ("EmbedSlot{0}", position + 1);
        
        EmbedItem embed = newItem.GetComponent<EmbedItem> ();
        embed.SetEnable (true);
        
        TSStorageSlot slot = newItem.GetComponent<TSStorageSlot> ();
        slot.enabled = true;
        slot.observedItem.SlotType = ItemType_Gem;
        // The slot's ID is its position; OnEquipNotifyInGemSlot also treats its id_ argument as a
        // slot position.
        slot.observedItem.ID = position;
        
        slot.onEquip = OnEquipNotifyInGemSlot;
        slot.onUnequip = OnUnequipNotifyInGemSlot;
        slot.onSameItem = IsSameItem;
        slot.onCopyData = OnCopyDataInGemSlot;
        slot.onNumberOfPutItem = OnNumberOfPutItemInGemSlot;
        slot.onCustomCondition = OnCustomConditionInGemSlot;
        slot.onCustomPickCondition = OnCustomPickConditionInGemSlot;
        
        _slots [position] = newItem;
        _equipGemItemCell.Add(newItem);
    }

    void CreateUnavailableSlot (int position)
    {
        Vector3 pos = slotPosition [position];
        GameObject newItem = Utility.AddChild (_rightSlotGroupObj, mEmbedSlotPrefab, pos.x, pos.y, pos.z);
        newItem.name = string.Format ("EmbedSlot{0}", position + 1);
        
        EmbedItem embed = newItem.GetComponent<EmbedItem> ();
        embed.SetEnable (false);
        
        TSStorageSlot slot = newItem.GetComponent<TSStorageSlot> ();
        // Locked slots are disabled, get ID -1 and receive none of the callbacks that usable slots
        // get.
        slot.enabled = false;
        slot.observedItem.SlotType = ItemType_UnavailableSlot;
        slot.observedItem.ID = -1;
        _equipGemItemCell.Add(newItem);
    }

    void AddGemItemInPackback (string name_, PackItemDto curDto_, string icon_, int count_)
    {
        //cell
        GameObject itemCell = Utility.AddChild (_leftTableObj, mDraggableItemPrefab, 0, 0, 0);
        itemCell.name = name_;
        TSStorageSlot slot = itemCell.GetComponent<TSStorageSlot> ();
        slot.observedItem.SlotType = ItemType_Gem;
        slot.onEquip = OnEquipNotifyInBackpack;
        slot.onUnequip = OnUnequipNotifyInBackpack;
        slot.onSameItem = IsSameItem;
        slot.onCustomCondition = OnCustomConditionInBackpack;
        slot.onCustomPickCondition = OnCustomPickConditionInBackpack;
        slot.onCopyData = OnCopyDataInBackpack;

        slot.eventReceiver = itemCell;

        BlendItem itemComp = itemCell.GetComponent<BlendItem> ();
        itemComp.GemId = curDto_.itemId;
        itemComp.Number = curDto_.count;
        // Quality 3, for example, gives the sprite name ItemQuality_3.
        itemComp.IconQualitySpriteName = string.Format ("ItemQuality_{0}", curDto_.item.quality);

        TSInvGameItem entity = new TSInvGameItem ();
        entity.IconName = icon_;
        entity.ItemType = ItemType_Gem;
        entity.Count = count_;
        entity.Quality = curDto_.item.quality;

        GemEmbedData data = new GemEmbedData ();
        data.gemId = curDto_.itemId;
        // Marks the gem as in the backpack at the server's index; RequestEmbedGem sends this
        // index.
        data.status.packbackIndex = curDto_.index;
        
        data.status.position = -1;
        
        entity.Data = data;
        
        slot.gameItem = entity;
        _gemItemCell.Add (itemCell);
    }

    void AddEmptyGemItemInPackback (string name_)
    {
        //cell
        GameObject self = Utility.AddChild (_leftTableObj, mDraggableItemPrefab, 0, 0, 0);
        self.name = name_;
        TSStorageSlot slot = self.GetComponent<TSStorageSlot> ();
        slot.observedItem.SlotType = ItemType_Gem;
        slot.onEquip = OnEquipNotifyInBackpack;
        slot.onUnequip = OnUnequipNotifyInBackpack;
        slot.onCustomCondition = OnCustomConditionInBackpack;
        slot.onCustomPickCondition = OnCustomPickConditionInBackpack;
        slot.onCopyData = OnCopyDataInBackpack;
        slot.onSameItem = IsSameItem;

        slot.eventReceiver = self;
        // An empty cell holds no item, so a gem picked from a slot has a backpack cell to land on.
        slot.gameItem = null;

        _gemItemCell.Add (self);
    }

    private void PutItemToSlot (EmbedGemProertyDto curDto)
    {
        int position = curDto.position;
        GameObject slotObj = _slots [position];
        TSStorageSlot slot = slotObj.GetComponent<TSStorageSlot> ();
        TSInvGameItem entity = new TSInvGameItem ();
        XYItem gem = GetXYItem (curDto.gemId);
        entity.IconName = gem.icon;
        entity.ItemType = ItemType_Gem;
        entity.Quality = gem.quality;
        entity.Count = 1;
        
        GemEmbedData data = new GemEmbedData ();
        data.gemId = curDto.gemId;
        // Marks the gem as slot-only; the same instance goes into _gemDataInSlot.
        data.status.packbackIndex = -1;
        data.status.position = position;
        entity.Data = data;
        
        slot.gameItem = entity;
        _gemDataInSlot[position] = data;
    }

    bool IsSameItem (TSInvGameItem selfItem,TSInvGameItem placeItem)
    {
        // Two items count as the same when their Data compares equal with ==.
        return selfItem.Data == placeItem.Data;
    }

	//背包里面的cell是否可以Pick
	bool OnCustomPickConditionInBackpack(TSInvGameItem selfItem_)
	{
		return !isBusy;
	}

    //背包里面的cell提供其extraData被拖的时候
    object OnCopyDataInBackpack (object extraData)
    {
        // A drag hands over a Copy, so the drop target receives a different GemEmbedData object
        // from the source cell.
        if (extraData != null && extraData is GemEmbedData) {
            return (extraData as GemEmbedData).Copy ();
        }
        return null;
    }

    //背包里面的cell被设置了
    void OnEquipNotifyInBackpack (int id_, TSInvGameItem item_)
    {//装备:从inSlot到cell或者从cell到cell
        // Notifications that arrive while a request is pending are ignored.
        if (isBusy) {
            return;
        }

        GemEmbedData data = item_.Data as GemEmbedData;

        if (ignoreEquipStatus) {//变换位置后，不用消除详情
            ignoreEquipStatus = false;
        } else {
            //hide gem info
            HideGemInfo ();
        }


        // Only a gem that comes from a slot starts a request; a move between backpack cells sends
        // nothing.
        if (data.isInGemSlot) {//来自inSlot,取下宝石
            mTaskingData = new TaskData ();
            mTaskingData.originalGemEmbedData = data;
            mTaskingData.nowItem = item_;
            mTaskingData.position = data.status.position;
            mTaskingData.requestType = RequestType_Pick;
            // RequestPickGem subscribes to backpack updates; the task stays busy until the
            // matching notification arrives or the pick fails.
            RequestPickGem (data.status.position);
        }
    }

    //背包里面的cell被清理了
    void OnUnequipNotifyInBackpack (int id_, TSInvGameItem item_)
    {
        GemEmbedData data = item_.Data as GemEmbedData;
        // An item leaving a backpack cell shows that gem's name and description.
        ShowGemInfo (data.gemId);
        GameDebuger.Log ("OnUnequipNotifyInBackpack",true);

    }

    //背包里面的cell是否可以drop
    bool OnCustomConditionInBackpack (TSInvGameItem selfItem_,TSInvGameItem placeItem_)
    {
        if (isBusy) {
            return false;
        }

        // A drop onto a cell holding a different item sets ignoreEquipStatus, so the next equip
        // notification keeps the gem info shown; any other drop clears the flag.
        if (selfItem_ != null && placeItem_ != null && selfItem_.Data != placeItem_.Data) {
            ignoreEquipStatus = true;
        } else {
            ignoreEquipStatus = false;
        }

        return true;
    }

    //gemSlot里的宝石是否可以拖动
    bool OnCustomPickConditionInGemSlot (TSInvGameItem selfItem_)
    {
        if (isBusy) {
            return false;
        }

        GemEmbedData data = selfItem_.Data as GemEmbedData;
        // A gem can leave its slot only if the backpack has room for its id; zero free space shows
        // a tip and refuses the pick.
        if (data != null && PacketModel.Instance.GetAvaliableSpaceForItemId (data.gemId) == 0) {
            TipManager.AddRedTip (I18nMessagesManager.gettext("背包已满,不能摘下宝石"));
            return false;
        }

        return true;
    }

    //GemSlot里的宝石被提供其extraData被拖的时候
    object OnCopyDataInGemSlot (object extraData)
    {
        if (extraData != null && extraData is GemEmbedData) {
            return (extraData as GemEmbedData).Copy ();
        }
        
        return null;
    }

    //GemSlot里的宝石被尝试要镶嵌进已经有东西的cell里面
    int OnNumberOfPutItemInGemSlot ()
    {
        // A gem slot takes one item.
        return 1;
    }

    //GemSlot里有东西被装备到它上面了
    void OnEquipNotifyInGemSlot (int id_, TSInvGameItem item_)
    {//装备:从inPackback,从positionedGemSlot
        if (isBusy) {
            return;
        }

        GemEmbedData data = item_.Data as GemEmbedData;
        GameDebuger.Log ("OnEquipNotifyInGemSlot",true);
        if (ignoreEquipStatus) {
            ignoreEquipStatus = false;
        } else {
            //hide gem info
            HideGemInfo ();
        }

        // A drop from another slot sends a move request. A drop back onto the gem's own position
        // sends nothing but still returns, and data that is in neither place does nothing.
        if (data.isInGemSlot) {//变更位置
            if (data.status.position != id_) {//确保类型与ID都需要是相同
                mTaskingData = new TaskData ();
                mTaskingData.position = id_;
                mTaskingData.nowItem = item_;
                mTaskingData.originalGemEmbedData = data;
                mTaskingData.requestType = RequestType_Reposition;
                RequestChangedPositionForGemSlot (data.status.position, id_);
            }
            return;
        } else if (data.isInPackback) {//发生request
            // From the backpack, the embed request sends the backpack index and the target
            // position; the task keeps both.
            mTaskingData = new TaskData ();
            mTaskingData.originalGemEmbedData = data;
            mTaskingData.nowItem = item_;
            mTaskingData.index = data.status.packbackIndex;
            mTaskingData.position = id_;
            mTaskingData.requestType = RequestType_Embed;
            RequestEmbedGem (data.status.packbackIndex, id_);
            return;
        }
    }

    //GemSlot里有东西被清理了
    void OnUnequipNotifyInGemSlot (int id_, TSInvGameItem item_)
    {
        GemEmbedData data = item_.Data as GemEmbedData;
        ShowGemInfo (data.gemId);
        GameDebuger.Log ("OnUnequipNotifyInGemSlot",true);
    }

    //物品是否可以放入GemSlot
    bool OnCustomConditionInGemSlot (TSInvGameItem selfItem_,TSInvGameItem placeItem_)
    {
        if (isBusy) {
            return false;
        }

        if (selfItem_ != null) {//remove first!
            TipManager.AddRedTip (I18nMessagesManager.gettext("您必须先卸下此处的宝石"));
            return false;
        }

        GemEmbedData data = placeItem_.Data as GemEmbedData;
        // selfItem_ is null at this point, so this line always clears ignoreEquipStatus.
        ignoreEquipStatus = selfItem_ != null && placeItem_ != null;

        return true;
    }

    /// <summary>
    /// Returns null unless IntensifyItemController gives an XYItem for the id.
    /// </summary>
    XYItem GetXYItem (int id_)
    {
        GeneralItem generalItem_ = IntensifyItemController.GetGeneralItem (id_);
        if (generalItem_ != null && generalItem_ is XYItem) {
            return generalItem_ as XYItem;
        }
        return null;
    }

    /// <summary>
    /// Reads from DataCache and returns null unless the cached item is a Gem; ShowGemInfo then
    /// shows nothing.
    /// </summary>
    Gem GetGem (int id_)
    {
        GeneralItem generalItem_ = DataCache.getDtoByCls<GeneralItem> (id_);
        if (generalItem_ != null && generalItem_ is Gem) {
            return generalItem_ as Gem;
        }
        return null;
    }

    void RequestChangedPositionForGemSlot (int oldPosition_, int newPosition_)
    {
        GameDebuger.Log ("oldPosition_:" + oldPosition_ + ",newPosition_:" + newPosition_, true);
        // The equipment's uniqueId, with the old and new positions, identifies the gem to move.
        GeneralRequest request = PetEquipmentService.moveGem (equipmentDto.uniqueId, oldPosition_, newPosition_);
        ServiceRequestAction.requestServer (request, I18nMessagesManager.gettext("正在变更位置"), OnPositionChangedSuccessed, OnPositionChangedFailed, OnPositionChangedTimeoutOrGiveup, OnPositionChangedTimeoutOrGiveup); 
    }

    void RequestEmbedGem (int index, int position)
    {
        GameDebuger.Log (string.Format ("index:{0}, position:{1}", index, position), true);
        // Records an analytics event before the request goes out.
        UmengAnalyticsHelper.onEvent (I18nMessagesManager.gettext("装备强化"), I18nMessagesManager.gettext("镶嵌宝石"));
        GeneralRequest request = PetEquipmentService.embedGem (equipmentDto.uniqueId, index, position);
        ServiceRequestAction.requestServer (request, I18nMessagesManager.gettext("正在嵌入宝石"), OnEmbedRequestSuccessed, OnEmbedRequestFailed, OnEmbedRequestTimeoutOrGiveup, OnEmbedRequestTimeoutOrGiveup);
    }

    void RequestPickGem (int position)
    {
        // Subscribes before the request goes out, so a gain notification that arrives with or
        // before the response is still handled.
        PacketModel.Instance.onPacketItemUpdateNotify += OnPacketItemUpdateNotify;
        GeneralRequest request = PetEquipmentService.pickGem (equipmentDto.uniqueId, position);
        ServiceRequestAction.requestServer (request, I18nMessagesManager.gettext("正在取下宝石"), OnPickRequestSuccessed, OnPickRequestFailed, OnPickRequestTimeoutOrGiveup, OnPickRequestTimeoutOrGiveup);
    }

    void OnPositionChangedSuccessed (GeneralResponse response_)
    {
        // Skips everything when the controller compares equal to null, as Unity reports for a
        // destroyed object.
        if (this == null) {
            return;
        }

        EquipmentDto curEquipll = equipmentDto;
        // Read before the status is overwritten below; this value and mTaskingData.position are
        // the old and new slot positions.
        int originalPosition = mTaskingData.originalGemEmbedData.status.position;//在前端现在已经被改变了,与equipll.uniqueId结合找到唯一的宝石
        int newPosition = mTaskingData.position;//在前端现在已经被改变了，可以作为新的宝石位置

        List<EmbedGemProertyDto> embedGemList = curEquipll.equipmentExtraDto.embedGemList;//assert NOT null

        //update equipmentDto customize
        for (int i = 0, num = embedGemList.Count; i < num; ++i) {
            EmbedGemProertyDto dto = embedGemList [i];
            if (dto.position == originalPosition) {
                dto.position = newPosition;
                break;
            }
        }

        //update gem component customize
        mTaskingData.originalGemEmbedData.status.position = newPosition;

        //ok
        isBusy = false;
    }

    void OnPositionChangedFailed (ErrorResponse response_)
    {
        // Failure only clears the task and shows the server's message.
        isBusy = false;
        TipManager.AddRedTip (response_.message);
    }

    void OnPositionChangedTimeoutOrGiveup ()
    {
        isBusy = false;
        TipManager.AddRedTip (I18nMessagesManager.gettext("变更失败,请重试!"));
    }

    void OnEmbedRequestSuccessed (GeneralResponse response_)
    {
        if (this == null) {
            return;
        }

        // After an embed the gem's data is slot-only: position is set and the backpack index is
        // cleared, so isInGemSlot is true and isInPackback false.
        mTaskingData.originalGemEmbedData.status.position = mTaskingData.position;
        mTaskingData.originalGemEmbedData.status.packbackIndex = -1;
        EquipmentDto equipll = response_ as EquipmentDto;

        // Passes the returned EquipmentDto to UpdateEquipmentDto before unlocking.
        UpdateEquipmentDto (equipll);
        isBusy = false;
    }

    void OnEmbedRequestFailed (ErrorResponse errorResponse)
    {
        if (this == null) {
            return;
        }

        isBusy = false;
        TipManager.AddRedTip (errorResponse.message);
    }

    void OnEmbedRequestTimeoutOrGiveup ()
    {
        if (this == null) {
            return;
        }

        // A timeout or give-up unlocks without showing a tip.
        isBusy = false;
    }

    void OnPickRequestSuccessed (GeneralResponse response_)
    {//具体数据还是必须等待OnPacketItemUpdateNotify来返回
        if (this == null) {
            return;
        }

        EquipmentDto equipll = response_ as EquipmentDto;
        UpdateEquipmentDto (equipll);
    }

    void OnPickRequestFailed (ErrorResponse errorResponse_)
    {
        if (this == null) {
            return;
        }

        isBusy = false;
        // Unsubscribes, because no gain notification is expected after a failed pick.
        PacketModel.Instance.onPacketItemUpdateNotify -= OnPacketItemUpdateNotify;
        TipManager.AddRedTip (errorResponse_.message);
    }

    void OnPickRequestTimeoutOrGiveup ()
    {
        if (this == null) {
            return;
        }

        isBusy = false;
        PacketModel.Instance.onPacketItemUpdateNotify -= OnPacketItemUpdateNotify;
        TipManager.AddRedTip (I18nMessagesManager.gettext("取下宝石失败 请重试"));
    }

    void OnPacketItemUpdateNotify (PackItemNotify notify_)
    {
        // Only pick-gain notifications with items count; any other notification leaves the task
        // pending.
        if (notify_.traceType.code != "GEM_PCIK_GAIN") {
            return;
        }
        if (notify_.updateItems.Count == 0) {
            return;
        }

        for (int i = 0, num = notify_.updateItems.Count; i < num; ++i) {
            PackItemDto item = notify_.updateItems [i];
			XYItem xyItem = GetXYItem (item.itemId);
			// The first updated item of type 4 with the picked gem's id gives the new backpack
			// index. The gem's data becomes backpack-only, the task ends and the handler
			// unsubscribes; with no match the task stays busy.
			if (((RealItem)xyItem).itemType == 4 && xyItem.id == mTaskingData.originalGemEmbedData.gemId) {
                mTaskingData.originalGemEmbedData.status.packbackIndex = item.index;
                mTaskingData.originalGemEmbedData.status.position = -1;
				isBusy = false;
                PacketModel.Instance.onPacketItemUpdateNotify -= OnPacketItemUpdateNotify;
                return;
            }
        }
    }

    void ShowGemInfo (int gemId_)
    {
        Gem gem = GetGem (gemId_);
        // An unknown id leaves the labels unchanged.
        if (gem != null) {
            _gemNameLabel.text = gem.name;
            _gemNameLabel.color = AppUtils.GetColorByItemQuality (gem.quality);
            _gemDescLabel.text = AppUtils.GetPropertyDescription (gem.mainPropertyId, gem.mainPropertyEffect);
        }
    }

    void HideGemInfo ()
    {
        // Clears both labels and resets the name colour to white.
        _gemNameLabel.text = string.Empty;
        _gemNameLabel.color = Color.white;
        _gemDescLabel.text = string.Empty;
    }

    private void OnShowHelp()
    {
        AppUtils.ShowHelpWindow(9, 0);
    }
}
