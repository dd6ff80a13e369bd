/*
 * Merge-star tab panel. The player picks a primary equipment, then a secondary with a higher star,
 * and sees the current star and property values next to the gain the secondary's star gives before
 * sending a moveStar request. Init spawns the row and item cell prefabs and puts an empty cell in
 * the primary slot. SetEquipmentInfo rebuilds the rows for the chosen item, and UpdateSilverInfo
 * then refreshes cost, button state and row texts; it must run after InitProperties because it
 * writes into the rows created there. A successful merge reaches OnEquipmentDtoUpdate through
 * UpdateEquipmentDto.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using cn.gecko.broadcast;
using cn.gecko.player.msg;

/// <summary>
/// 宠物融星
/// </summary>
public class MargeStarController :  IntensifyBaseController
{
    public GameObject _primaryEquipmentPos;
    public UISprite _addItemSprite;
    public EquipmentItem _secondaryEquipment;
    public UILabel _equipmentNameLabel;
    public UILabel _margeStarSilverLabel;
    public GameObject _mergeButtonObject;
    public UIGrid _leftGridObject;

    /// <summary>
    /// Silver cost of the pending merge, set by UpdateSilverInfo and checked when the merge button
    /// is clicked.
    /// </summary>
    private int mNeedSilverCount;
	private IntensifyIncreaseItem mTitleItem;
    /// <summary>
    /// Rows are keyed by main property id, so a repeated id in an equipment's list makes Add throw
    /// in _InitOtherElements.
    /// </summary>
    private Dictionary<int, IntensifyIncreaseItem> mPropertyDict;
	private GameObject mPrefab;
    private GameObject mItemCellPrefab;
    private ItemCell mItemCell;

    protected override void Init()
	{
		base.Init();
		mPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabIntensifyContent/IntensifyIncreaseItem") as GameObject;
        mItemCellPrefab =ResourcePoolManager.Instance.SpawnUIPrefab ("Prefabs/Module/MainView/TabView/TabPacketContent/ItemCellPrefab") as GameObject;

        //equipment
        GameObject itemCell =NGUITools.AddChild(_primaryEquipmentPos,mItemCellPrefab);
		mItemCell =itemCell.GetComponent<ItemCell>();
        // The empty cell's click opens item selection, and a choice arrives through OnSelectItem.
        mItemCell.setData(null,OnItemClick);
        InitSecondaryEquipment();
	}
	public void OnItemClick(PackItemDto dto)
	{
        ProxyIntensifyItemSelectModule.Open(OnSelectItem);
	}

    /// <summary>
    /// The selection callback replaces the panel's item, equipment and pet id, then rebuilds the
    /// view.
    /// </summary>
    public void OnSelectItem(string petId_, object extraObject_, object extraObjectForEquip_)
    {
        this.petId = petId_;
        this.extraObject = extraObject_;
        this.extraObjectForEquip = extraObjectForEquip_;

        SetEquipmentInfo();
    }

	protected override void ViewWillAppear(bool animated_)
	{
        base.ViewWillAppear(animated_);
        SetEquipmentInfo();
    }


    private void SetEquipmentInfo()
    {
        // With no item, the button shows a prompt to choose equipment and the add sprite appears;
        // rows and cost keep their previous content.
        if (!this.isVaild)
        {
            this._mergeButtonObject.GetComponentInChildren<UILabel>().text = I18nMessagesManager.gettext("选择\n装备");
	        NGUITools.SetActiveSelf(this._addItemSprite.gameObject, true);
            return;
        }

        this._mergeButtonObject.GetComponentInChildren<UILabel>().text = I18nMessagesManager.gettext("融星");
        NGUITools.SetActiveSelf(this._addItemSprite.gameObject, false);

        // Old rows are destroyed before new ones are created, so switching items leaves no stale
        // rows.
        clearPropertyCell();
        InitEquipmentInfo();
        InitPrimaryEquipment();
        // Clearing the secondary here stops a pick made for an earlier primary from carrying over.
        InitSecondaryEquipment();

        InitProperties();

        UpdateSilverInfo();
    }
	/// <summary>
	/// The dictionary is emptied but kept; _InitOtherElements replaces it with a new one.
	/// </summary>
	private void clearPropertyCell()
	{
		if(mTitleItem!=null)
			NGUITools.Destroy(mTitleItem.gameObject);
		
		if(mPropertyDict!=null)
		{
			foreach(IntensifyIncreaseItem item in mPropertyDict.Values)
			{
				NGUITools.Destroy(item.gameObject);	
			}
			
			mPropertyDict.Clear();
		}
	}	
    protected override void OnDestroy()
    {
        base.OnDestroy();
        mPrefab = null;
    }
    private void InitEquipmentInfo()
    {
        var e = this.equipmentDto.equipment;
        _equipmentNameLabel.text = string.Format("{0} - {1}", this.EquipmentTypeName, e.name);
        _equipmentNameLabel.color = AppUtils.GetColorByItemQuality(e.quality);
    }

    private void InitPrimaryEquipment()
    {
		mItemCell.setData(PackItemUtils.getPackitemDto(equipmentDto),OnItemClick);
    }

    private void InitSecondaryEquipment()
    {
        _secondaryEquipment.equipmentDto = null;
        _secondaryEquipment.UpdateView();
    }

    private void UpdateSilverInfo()
    {
        // Without a secondary, the cost is 0 and the merge button is disabled; with one, the cost
        // is the secondary star's mixStarConsume.
        int costSilver = 0;
        if ( _secondaryEquipment.equipmentDto != null)
        {
			costSilver = _secondaryEquipment.equipmentDto.equipmentExtraDto.star.mixStarConsume;

            SetButtonStatus(_mergeButtonObject, true);
        }
        else
        {
            SetButtonStatus(_mergeButtonObject, false);
        }

        mNeedSilverCount = costSilver;
        _margeStarSilverLabel.text = string.Format(I18nMessagesManager.gettext("[549686]需铜贝:[-] {0}"), mNeedSilverCount);
		
		_UpdateProperties();
    }

    /// <summary>
    /// Updates the row texts first, then re-sorts the grid by row name so the title row stays
    /// first.
    /// </summary>
    private void _UpdateProperties() 
	{ 
		__UpdateTitleElement();
		__UpdateOtherElements() ;
        _leftGridObject.sorted = true;
        _leftGridObject.hideInactive = true;
        _leftGridObject.repositionNow = true;
	}
        
    private void __UpdateTitleElement() 
	{ 
        // The current star id is shown as "+n"; the new star id is added only when a secondary is
        // chosen.
        string oldStarIdString = string.Format(I18nMessagesManager.gettext("[549686]当前星级[-] [00FF1E]+{0}[-]"), this.equipmentDto.equipmentExtraDto.starId);
        string newStarIdString = null;

        if (this._secondaryEquipment.equipmentDto != null)
        {
            newStarIdString = string.Format("[00FF1E]{0}[-]", this._secondaryEquipment.equipmentDto.equipmentExtraDto.starId);
        }
		
		mTitleItem.UpdateView(oldStarIdString, newStarIdString, true);
	}
	
	private void __UpdateOtherElements() 
	{ 
	    var equipment = this.equipmentDto.equipment;
        // The loop bound comes from mainPropertyEffect while mainPropertyId and the factor lists
        // are indexed with the same i, so those lists need at least as many entries.
        var propertyCount = equipment.mainPropertyEffect.Count;
        EquipmentStar primaryEStar = null;
        EquipmentStar secondaryEStar = null;

        primaryEStar = this.equipmentDto.equipmentExtraDto.star;
        if (this._secondaryEquipment.equipmentDto != null)
        {
            secondaryEStar = this._secondaryEquipment.equipmentDto.equipmentExtraDto.star;
        }

        string oldString = null;
        string newString = null;
        var grade = PlayerModel.Instance.GetPlayer().grade;
        for (int i = 0; i < propertyCount; i++)
        {
            // Ids with no row or no XYProperty data are skipped, and those rows keep their old
            // text.
            if (!mPropertyDict.ContainsKey(equipment.mainPropertyId[i]))
                continue;

            var xyProperty = DataCache.getDtoByCls<XYProperty>(equipment.mainPropertyId[i]);
            if (xyProperty == null)
                continue;

            newString = null;
            var oldMainPropertyValue = AppUtils.getMainPropertyValue(primaryEStar, 
                                                                  equipment,
                                                                  i, 
                                                                  equipment.factor1[i],
                                                                  equipment.factor2[i],
                                                                  equipment.factor3[i],
                                                                  grade);

            // Percent properties are divided by 100 before display, for example a value of 500
            // shows as +5%.
            if (xyProperty.percent)
            {
                oldMainPropertyValue /= 100;
                oldString = string.Format("[549686]{0}[-] [00FF1E]+{1}%[-]", xyProperty.name, oldMainPropertyValue);
            }
            else
            {
                oldString = string.Format("[549686]{0}[-] [00FF1E]+{1}[-]", xyProperty.name, oldMainPropertyValue);
            }

            if (secondaryEStar != null)
            {

                var newMainPropertyValue = AppUtils.getMainPropertyValue(secondaryEStar, 
                                                                        equipment,
                                                                        i, 
                                                                        equipment.factor1[i],
                                                                        equipment.factor2[i],
                                                                        equipment.factor3[i],
                                                                        grade);
                if (xyProperty.percent)
                {
                    // Both values are already divided, so old 500 and new 800 give 8 - 5 = 3,
                    // shown as "3%".
                    newMainPropertyValue /= 100;
                    newString = string.Format("[00FF1E]{0}%[-]", (newMainPropertyValue - oldMainPropertyValue));
                }
                else
                {
                    newString = string.Format("[00FF1E]{0}[-]", (newMainPropertyValue - oldMainPropertyValue));
                }

                // A zero or negative gain becomes an empty string, which makes the row hide its
                // arrow and new value.
                if (newMainPropertyValue - oldMainPropertyValue <= 0)
                {
                    newString = string.Empty;
                }
            }
            mPropertyDict[equipment.mainPropertyId[i]].UpdateView(oldString, newString, true);
        }
	}

	/// <summary>
	/// Inits the properties.
	/// </summary>
	private void InitProperties()
	{
		_InitTitleElement();
		_InitOtherElements();
	}
	
	
	/// <summary>
	/// 创建标题
	/// </summary>
	private void _InitTitleElement()
	{
		GameObject go  = Utility.AddChild(_leftGridObject.gameObject, mPrefab);
        // Names are zero-padded to ten digits so the sorted grid follows the number; the title's
        // "0000000001" comes first.
        go.name = "1".PadLeft(10, '0');
		mTitleItem = go.GetComponent<IntensifyIncreaseItem> ();
	}
	
	/// <summary>
	/// 创建其他属性
	/// </summary>
	private void _InitOtherElements()
	{
	    var equipment = this.equipmentDto.equipment;
        var propertyCount = equipment.mainPropertyEffect.Count;

        // The capacity of propertyCount + 1 leaves room beyond the property rows.
        mPropertyDict = new Dictionary<int, IntensifyIncreaseItem>(propertyCount + 1);
        // index starts at 1, the title's number, and grows only for ids above 0. For example, ids
        // 5, 0, 7 give rows named 2, 2 and 3 in padded form.
        int index = 1;

        for (int i = 0; i < propertyCount; i++)
        {
            if (equipment.mainPropertyId[i] > 0)
            {
                index++;
            }
            GameObject go = Utility.AddChild (this._leftGridObject.gameObject, mPrefab);
            go.name = index.ToString().PadLeft(10, '0');
            IntensifyIncreaseItem cell = go.GetComponent<IntensifyIncreaseItem>();
            this.mPropertyDict.Add(equipment.mainPropertyId[i], cell);
        }
	}

    /// <summary>
    /// Sets the enabled state of every UIButton under the object and updates its colour straight
    /// away.
    /// </summary>
    private void SetButtonStatus(GameObject go, bool status)
    {
        var buttons = go.GetComponentsInChildren<UIButton>();
        for (int i = 0, length = buttons.Length; i < length; i++)
        {
            var button = buttons[i];
            button.isEnabled = status;
            button.UpdateColor(status, true);
        }
    }

    /// <summary>
    /// Secondary candidates are pack items holding equipment, other than the primary by uniqueId,
    /// with no embedded gems and a star id above the primary's. The current secondary's id is
    /// passed as the locked entry, and the message shown for an empty list explains these rules.
    /// </summary>
    private void OnSecondaryItemClicked()
    {
        if (this.equipmentDto == null)
        {
            TipManager.AddRedTip("请先选择主装备");
            return;
        }

        List<PackItemDto> list = PacketModel.Instance.getData();
        List<PackItemDto> dataList = new List<PackItemDto>();
        for (int i = 0, length = list.Count; i < length; i++)
        {
            PackItemDto dto = list[i];
            if (dto == null)
                continue;
            if (dto.uniqueId == this.equipmentDto.uniqueId)
                continue;
            if (dto.extra != null && dto.extra is EquipmentDto)
            {
                EquipmentDto equipmentDto = dto.extra as EquipmentDto;
                if (equipmentDto.equipmentExtraDto.embedGemList != null && equipmentDto.equipmentExtraDto.embedGemList.Count > 0)
                    continue;
                if (equipmentDto.equipmentExtraDto.starId <= this.equipmentDto.equipmentExtraDto.starId)
                    continue;

                dataList.Add(dto);
            }
        }

        string lockedEquipmentId = null;
        if (this._secondaryEquipment.equipmentDto != null)
        {
            lockedEquipmentId = this._secondaryEquipment.equipmentDto.uniqueId;
        }

		ProxyChangeEquipModule.Open(dataList, OnSelectEquipmentPackItemDto, lockedEquipmentId, string.Empty, I18nMessagesManager.gettext("选择"), I18nMessagesManager.gettext("没有适合融星的装备\n\n1.主装备只可融掉高于本身星级的副装备\n\n2.副装备取下全部镶嵌宝石才可以进行融合"), -50);
    }

    private void OnSelectEquipmentPackItemDto(PackItemDto dto)
    {
        if (dto.extra != null && dto.extra is EquipmentDto)
        {
            this._secondaryEquipment.equipmentDto = dto.extra as EquipmentDto;
            this._secondaryEquipment.UpdateView();
            UpdateSilverInfo();
        }
    }

    private void OnMargeStarButtonClicked()
    { 
        // If either equipment is missing, primary selection reopens instead of sending a request.
        if (this.equipmentDto == null || this._secondaryEquipment.equipmentDto == null)
        {
            ProxyIntensifyItemSelectModule.Open(OnSelectItem);
            return;
        }

        if (!AppUtils.CheckSilverPass(this.mNeedSilverCount, null))
        {
            return;
        }
        var request = com.obrevel.xy.services.PetEquipmentService.moveStar(this.equipmentDto.uniqueId, this._secondaryEquipment.equipmentDto.uniqueId, false);
        ServiceRequestAction.requestServer(request, I18nMessagesManager.gettext("正在融星..."), OnMergeStarSuccessed, OnMergeStarFailed, OnMergeTimeoutOrGiveup, OnMergeTimeoutOrGiveup);
    }

    private void OnMergeStarSuccessed(GeneralResponse response)
    {
        // The response is cast to EquipmentDto; if the cast yields null, UpdateEquipmentDto logs
        // an error and stops.
        var dto = response as EquipmentDto;
		this.UpdateEquipmentDto(dto);
    }

    /// <summary>
    /// After a merge, the secondary is cleared, cost and rows are refreshed, and the primary cell
    /// shows the new equipment.
    /// </summary>
    protected override void OnEquipmentDtoUpdate()
    {
        base.OnEquipmentDtoUpdate();
        //需要清空副装备，并且刷新界面
        this._secondaryEquipment.equipmentDto = null;
        this._secondaryEquipment.UpdateView();
        this.UpdateSilverInfo();
        mItemCell.setData(PackItemUtils.getPackitemDto(equipmentDto),OnItemClick);

    }

    /// <summary>
    /// Failures, timeouts and give-ups leave the panel as it was.
    /// </summary>
    private void OnMergeStarFailed(ErrorResponse errorResponse)
    { 
    }

    private void OnMergeTimeoutOrGiveup()
    {
    }

    private void OnShowHelp()
    {
        AppUtils.ShowHelpWindow(19, 0);
    }
}
