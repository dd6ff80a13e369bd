/*
 * Drives a panel that raises an equipment piece's star level and, once no further star item is
 * defined, offers refining when the VIP level allows it. Picking an equipment through the
 * selection module stores it in the base class. InitItems then builds a name-sorted grid of a
 * title row plus one RisingStarPropItem per main property, and UpdateRisingStarInfo fills in the
 * success rates and costs. OnShengxingButtonClicked checks the cost fields that the right-side
 * update wrote before it sends the request. The reply passes through a hole-count check and
 * UpdateEquipmentDto. OnEquipmentDtoUpdate compares the new star id with the still-cached _curStar
 * to pick a tip, then refreshes the rows, labels, icon and particle.
 */
using System.Collections.Generic;
using UnityEngine;

public class RisingStarController : IntensifyBaseController
{
    //左边滚动条
    public GameObject _leftGridObj;
    //右边
    public GameObject _rightObject;

    public UIButton _shengXingButton;
    public UILabel _shengXingBtnLabel;
    public UISprite _shengXingSprite;

    //装备物品和到达下一阶星级需要的物品数量,升星需材料数量
    public UILabel _risingStarItemLabel;
    //铜钱数量
    public UILabel _risingStarSilverLabel;
    //需要黄金
    public UILabel _risingStarGoldLabel;
    //装备名字
    public UILabel _equipmentNameLabel;
    //装备物品放置位置
    public GameObject _equipmentItemPos;
    //如果没有选择装备，中间应该放一个加号的标志
    public UISprite _addItemSprite;

    public UILabel _highAdditionSuccessLabel;
    public UILabel _lowAdditionSuccessLabel;
    public GameObject _risingStarGroup;
    public GameObject _vipRisingStarGroup;
    public List<UISprite> _equipmentRefineList;

    public UILabel _failedDescLabel;
    public UILabel _curStarStaticAdditionLabel;

    public UILabel _fullLevelNoteLabel;
    public UILabel _tipsLabel;

    public UILabel _vipRisingStarCountLabel;
    public UILabel _vipRisingStarLabel;
    public UILabel _vipRisingStarSuccessTipsLabel;

    public UICheckbox _useCrashCheckbox;

    public GameObject _risingStarParticleObject;

    public GameObject _resultParticleParent;
    
    /// <summary>
    /// Cost of the next star-up or refine as last shown. The left-side update sets mStarItemId from
    /// the star, and the right-side update fills the counts and, in the refine branch, also
    /// replaces mStarItemId. OnShengxingButtonClicked checks these values rather than reading the
    /// tables again.
    /// </summary>
    int mStarItemId;
    int mNeedSilverCount;
    int mNeedGoldCount;
    int mNeedItemCount;
    string mNeedItemName;
    TextImageItem mTitleItem;
    
    /// <summary>
    /// One row per main property, in the same index order as equipment.mainPropertyId, so
    /// OnEquipmentDtoUpdate can refresh row i with property i. The list is created on the first add
    /// and is only ever emptied, never set back to null.
    /// </summary>
    List<RisingStarPropItem> mPropertieItems;
    
    /// <summary>
    /// Cached copy of equipmentExtraDto.star, refreshed only by UpdateCurrentEquipmentStar. Between
    /// a server reply and that call it still holds the star that was shown before the reply.
    /// </summary>
    com.obrevel.xy.modules.player.data.EquipmentStar _curStar;
    public com.obrevel.xy.modules.player.data.EquipmentStar currentStar {
        get {
            return _curStar;
        }
    }

    /// <summary>
    /// When checked, the click skips the item-count check, the gold cost becomes the item price
    /// times the amount, and the flag is sent to the server with the request.
    /// </summary>
    public bool isUseCrash {
        get {
            return _useCrashCheckbox.isChecked;
        }
    }

    GameObject mTextImagePrefab;
    GameObject mRisingStarPropItemPrefab;
    GameObject mResultParticlePrefab;
    /// <summary>
    /// Created on the first result and replayed afterwards instead of being instantiated again.
    /// </summary>
    GameObject mResultParticleInstance;
    GameObject mItemCellPrefab;
    ItemCell mItemCell;

    /// <summary>
    /// Loads the row, title and effect prefabs from the resource pool and puts a single empty
    /// ItemCell under _equipmentItemPos, so tapping the empty slot already opens the selector. The
    /// checkbox subscription made here is removed in ClearAll.
    /// </summary>
    protected override void Init()
    {
        base.Init();

        mTextImagePrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabIntensifyContent/BigTextItem") as GameObject;
        mRisingStarPropItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabIntensifyContent/RisingStarPropItem") as GameObject;
        mResultParticlePrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabIntensifyContent/Eff_UI_intensify_004_1") as GameObject;

        mItemCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPacketContent/ItemCellPrefab") as GameObject;
        GameObject cellGameObject = NGUITools.AddChild(_equipmentItemPos, mItemCellPrefab);
        mItemCell = cellGameObject.GetComponent<ItemCell>();
        mItemCell.setData(null, new ItemCell.OnItemClick(this.OnItemClick));
        
        InitCheckbox();
    }
    
    /// <summary>
    /// The clicked dto is ignored; every click opens the equipment selector with OnSelectItem as
    /// the callback.
    /// </summary>
    public void OnItemClick(cn.gecko.player.msg.PackItemDto dto)
    {
        ProxyIntensifyItemSelectModule.Open(new IntensifyItemSelectController.OnIntensifyEquipmentSelectDelegate(OnSelectItem));
    }
    
    public void OnSelectItem(string petId_, object extraObject_, object extraObjectForEquip_)
    {
        this.petId = petId_;
        this.extraObject = extraObject_;
        this.extraObjectForEquip = extraObjectForEquip_;


        //force clear the cells on the left side.
        clearPropertyCell();

        // Old rows are destroyed first because InitItems only appends to the grid and to
        // mPropertieItems. Kept rows would double the list and make the count check in
        // OnEquipmentDtoUpdate fail.
        SetEquipmentInfo();
    }

    protected override void ViewWillAppear(bool animated_)
    {
        base.ViewWillAppear(animated_);
        // Rebuilds from the current selection each time the view appears.
        SetEquipmentInfo();
    }

    /// <summary>
    /// With no valid selection, shows the plus sprite and a select-equipment button label and
    /// stops. Otherwise hides the plus, fills in the name and icon, then builds the rows and cost
    /// labels.
    /// </summary>
    private void SetEquipmentInfo()
    {
        if (!this.isVaild)
        {
            _shengXingBtnLabel.text = I18nMessagesManager.gettext("选择\n装备");
            NGUITools.SetActiveSelf(_addItemSprite.gameObject, true);
            return;
        }
        NGUITools.SetActiveSelf(_addItemSprite.gameObject, false);
        
        InitEquipmentInfo();
        InitItems();
    }
    
    /// <summary>
    /// Destroys the title row and every property row; the list object is kept and emptied so later
    /// adds reuse it.
    /// </summary>
    private void clearPropertyCell()
    {
        if (mTitleItem != null)
        {
            NGUITools.Destroy(mTitleItem.gameObject);
        }

        if (mPropertieItems != null)
        {
            foreach (RisingStarPropItem item in mPropertieItems)
            {
                NGUITools.Destroy(item.gameObject);
            }

            mPropertieItems.Clear();
        }
    }

    void InitCheckbox()
    {
        _useCrashCheckbox.onStateChange += OnStateChange;
    }

    /// <summary>
    /// Only the right side depends on the checkbox (gold label, item text colour and gold cost), so
    /// only the right side is refreshed.
    /// </summary>
    void OnStateChange(bool statue)
    {
        UpdateStarInfoForRightSide();
    }
    
    private void InitEquipmentInfo()
    {
        com.obrevel.xy.modules.player.data.Equipment equipment = equipmentDto.equipment;
        // Shows "type - name" coloured by the equipment's quality; the icon keeps OnItemClick so
        // tapping it reopens the selector.
        _equipmentNameLabel.text = string.Format("{0} - {1}" ,EquipmentTypeName , equipment.name);
        _equipmentNameLabel.color=AppUtils.GetColorByItemQuality(equipment.quality);
        mItemCell.setData(PackItemUtils.getPackitemDto(equipmentDto), new ItemCell.OnItemClick(this.OnItemClick));
    }

    private void InitItems()
    {
        // The star must be cached first, because the title, every row and the cost labels read
        // currentStar.
        UpdateCurrentEquipmentStar();
        if (currentStar == null)
        {

            Debug.LogError("currentStar == null");
            return;
        }

        // Static data is looked up by equipmentId; if it is absent, the method logs and stops
        // before any row is added.
        com.obrevel.xy.modules.player.data.Equipment equipment = IntensifyItemController.GetEquipment(equipmentDto.equipmentId);
        if (equipment == null)
        {
            Debug.LogError(string.Format("the equipment id is not in equipmentdict. ,equipment id = {0}" , equipmentDto.equipmentId));
            return;
        }

        // Names are padded to ten digits so the sorted grid orders them numerically. The title is
        // "0000000001" and property i becomes i+2: i=0 gives "0000000002", and i=9 gives
        // "0000000011", which still sorts after "0000000010", whereas unpadded "11" would sort
        // before "9".
        AddTitleItem("1".PadLeft(10 , '0') , currentStar.id);

        int mainPropertyCount = equipment.mainPropertyId.Count;
        int partType = equipment.partType;
        int playerGrade = PlayerModel.Instance.GetPlayer().grade;
        double factor1 = 0;
        double factor2 = 0;
        double factor3 = 0;

        // mainPropertyId and factor1 to factor3 are read by the same index, so the lists are used
        // in parallel. A missing property stops the loop, leaving the earlier rows in place, the
        // grid unsorted and the cost labels untouched.
        for (int i = 0; i < mainPropertyCount; i++)
        {
            int id = equipment.mainPropertyId[i];
            int effectValue = equipment.mainPropertyEffect[i];
            com.obrevel.xy.modules.player.data.XYProperty xyProperty = IntensifyItemController.GetProperty(id);
            
            
            if (xyProperty == null)
            {
                Debug.LogError(string.Format("id,{0} is not exist!" , id));
                return;
            }
            factor1 = equipment.factor1[i]; 
            factor2 = equipment.factor2[i];
            factor3 = equipment.factor3[i];
            //补0
            string name = (i + 2).ToString();
            name = name.PadLeft(10 , '0');
            AddItem(name ,currentStar, equipment, xyProperty ,i, factor1, factor2 , factor3 , playerGrade);
        }

        UIGrid leftGrid = _leftGridObj.GetComponent<UIGrid>();
        // sorted makes the grid order its children by name, which puts the title first;
        // repositionNow lays them out again.
        leftGrid.sorted = true;
        leftGrid.repositionNow = true;

        UpdateRisingStarInfo();
    }

    /// <summary>
    /// Creates a row under the left grid, names it for sorting, fills it for this star and records
    /// it for later in-place updates.
    /// </summary>
    private void AddItem(string name_ , com.obrevel.xy.modules.player.data.EquipmentStar star_ , com.obrevel.xy.modules.player.data.Equipment equip_ , com.obrevel.xy.modules.player.data.XYProperty property_ ,int effectValueIndex_, double factor1 , double factor2 , double factor3 , int playerGrade = 1 )
    {
        GameObject risingStarPropItemObj = Utility.AddChild(_leftGridObj, mRisingStarPropItemPrefab, 0f, 0f, 0f);
        risingStarPropItemObj.name = name_;
        RisingStarPropItem risingStarPropItem = risingStarPropItemObj.GetComponent<RisingStarPropItem>();
        risingStarPropItem.UpdateView(star_ , equip_ , property_ , effectValueIndex_ , factor1 , factor2 , factor3 , playerGrade);
        AddToPropertyItems(risingStarPropItem);
    }

    /// <summary>
    /// Keeps a reference so SetTitle can rewrite the star after an upgrade without rebuilding the
    /// grid.
    /// </summary>
    private void AddTitleItem(string name_ , int starId_)
    {
        GameObject itemObj = Utility.AddChild(_leftGridObj, mTextImagePrefab, 0f, 0f, 0f);
        itemObj.name = name_;
        TextImageItem textImageItem = itemObj.GetComponent<TextImageItem>();

        mTitleItem = textImageItem;

        SetTitle(starId_);
    }

    private void SetTitle(int curStarId)
    {
        if (mTitleItem != null)
        {
            mTitleItem._label.text = string.Format(I18nMessagesManager.gettext("[549686]当前星级[-] [00FF1E]+{0}[-]") , curStarId);
        }
    }

    private void AddToPropertyItems(RisingStarPropItem item_)
    {
        if (mPropertieItems == null)
        {
            mPropertieItems = new List<RisingStarPropItem>();
        }

        mPropertieItems.Add(item_);
    }

    protected override void OnDestroy()
    {
        // Removes the checkbox handler before the base class tears down.
        ClearAll();

        base.OnDestroy();
    }

    void ClearAll()
    {
        _useCrashCheckbox.onStateChange -= OnStateChange;
    }

    /// <summary>
    /// The left side runs first because it sets mStarItemId from the star, and the right side's
    /// refine branch must be able to overwrite it with the refine item.
    /// </summary>
    void UpdateRisingStarInfo()
    {
        if (currentStar == null)
        {
            Debug.LogError("currentStar == null");
            return;
        }

        UpdateStarInfoForLeftSide();
        UpdateStarInfoForRightSide();
    }

    /// <summary>
    /// propsId 0 is treated as the last star-up level. With no VIP refines the panel shows the
    /// full-level note and hides the rate labels; with refines allowed it swaps to the refine
    /// group. Otherwise it shows the star-up rates and the failure rule.
    /// </summary>
    void UpdateStarInfoForLeftSide()//当前星级
    {
        // star info for left side
        //能不能升星

        mStarItemId = currentStar.propsId;
        if (mStarItemId == 0)
        {
            //超过最高星级
            if (PlayerModel.Instance.GetVip().vip.maxRefineCount <= 0)
            {
                _shengXingBtnLabel.text = I18nMessagesManager.gettext("升星");
                NGUITools.SetActiveSelf(_risingStarGroup, true);
                NGUITools.SetActiveSelf(_vipRisingStarGroup, false);

                _failedDescLabel.alpha = 0;
                _highAdditionSuccessLabel.alpha = 0;
                _lowAdditionSuccessLabel.alpha = 0;
                _curStarStaticAdditionLabel.alpha = 0;
                
                _fullLevelNoteLabel.alpha = 1;
                _fullLevelNoteLabel.text = I18nMessagesManager.gettext("该装备已经升星达上限");
                _tipsLabel.text = I18nMessagesManager.gettext("[00FF00]VIP8[-]可进行熔炼,提升装备星数,且100%成功");
                return;
            }

            for (int i = 0; i < _equipmentRefineList.Count; i++)
            {
                // Lights one sprite per refine done; for example, refineCount 2 with five sprites
                // shows the first two.
                NGUITools.SetActiveSelf(_equipmentRefineList[i].gameObject, i < equipmentDto.equipmentExtraDto.refineCount);
            }
            NGUITools.SetActiveSelf(_risingStarGroup, false);
            NGUITools.SetActiveSelf(_vipRisingStarGroup, true);

            _vipRisingStarCountLabel.text = AppUtils.toText("熔炼次数 ({}/{})", new object[] { equipmentDto.equipmentExtraDto.refineCount.ToString(), PlayerModel.Instance.GetVip().vip.maxRefineCount.ToString() });
            _vipRisingStarLabel.text = I18nMessagesManager.gettext("15星装备可以进行熔炼\n熔炼[00FF00]100%[-]成功\n且有几率大幅度提升星级");
        }
        else
        {
            _shengXingBtnLabel.text = I18nMessagesManager.gettext("升星");
            NGUITools.SetActiveSelf(_risingStarGroup, true);
            NGUITools.SetActiveSelf(_vipRisingStarGroup, false);
            _tipsLabel.text = I18nMessagesManager.gettext("装备升星到[00FF00]+9[-],[00FF00]+15[-]可增加宝石孔");


            _failedDescLabel.alpha = 1;
            _highAdditionSuccessLabel.alpha = 1;
            _lowAdditionSuccessLabel.alpha = 1;
            _curStarStaticAdditionLabel.alpha = 1;
            
            _fullLevelNoteLabel.alpha = 0;

            // Config 1097 (default 10000) is divided by 10000 as an integer, so 10000 gives 1,
            // 25000 gives 2, and anything under 10000 gives 0, which zeroes every rate. Rates are
            // stored x100: lowStar 1250 with factor 1 shows +12%, with the remainder dropped.
            int cCXishu = AppUtils.GetStaticConfigValue(1097, 10000) / 10000;
            int factor = (int)(equipmentDto.equipmentExtraDto.lowStar * cCXishu);
            _lowAdditionSuccessLabel.text = string.Format(I18nMessagesManager.gettext("低级附加成功率    [00FF00]+{0}%[-]") , factor/100);

            int highFactor = (int)(equipmentDto.equipmentExtraDto.highStar * cCXishu);
            _highAdditionSuccessLabel.text = string.Format(I18nMessagesManager.gettext("高级附加成功率    [00FF00]+{0}%[-]"), highFactor/100);
            
            // Equal ids mean a failure keeps the star; otherwise the label names the star it falls
            // back to.
            if (currentStar.failToId == currentStar.id)
            {
                _failedDescLabel.text = I18nMessagesManager.gettext("失败不降级");
            }
            else
            {
                _failedDescLabel.text = string.Format(I18nMessagesManager.gettext("失败降到+{0}") , currentStar.failToId);
            }

            _curStarStaticAdditionLabel.text = GetCurStarStaticAdditionSuccessRateString(cCXishu);
        }
    }

    /// <summary>
    /// Stops when nothing is selected. When propsId is 0 there are three cases. With no VIP
    /// refines, or with refines used up, the costs are hidden and, when _rightObject is set, the
    /// button is relabelled to change equipment. Otherwise the next refine's costs are shown.
    /// </summary>
    void UpdateStarInfoForRightSide()//下一星级
    {
        // star info for right side

        if (equipmentDto == null)
        {
            return;
        }

        if (currentStar.propsId == 0)
        {
            if (PlayerModel.Instance.GetVip().vip.maxRefineCount <= 0)
            {
                _risingStarGoldLabel.alpha = 0;
                _risingStarItemLabel.alpha = 0;
                _risingStarSilverLabel.alpha = 0;

                //超过最大星级
                if (_rightObject != null)
                {
                    UpdateButtonStatus(I18nMessagesManager.gettext("更换\n装备") , false);
                    NGUITools.SetActive(_useCrashCheckbox.gameObject, false);
                }
            }
            else if (equipmentDto.equipmentExtraDto.refineCount >= PlayerModel.Instance.GetVip().vip.maxRefineCount)
            {
                _risingStarGoldLabel.alpha = 0;
                _risingStarItemLabel.alpha = 0;
                _risingStarSilverLabel.alpha = 0;

                //超过最大星级
                if (_rightObject != null)
                {
                    UpdateButtonStatus(I18nMessagesManager.gettext("更换\n装备") , false);
                    NGUITools.SetActive(_useCrashCheckbox.gameObject, false);
                }
            }
            else
            {
                if (_rightObject != null)
                {
                    UpdateButtonStatus(I18nMessagesManager.gettext("熔炼") , true);
                    NGUITools.SetActive(_useCrashCheckbox.gameObject, true);
                }

                // Refine rows are keyed by the next refine number, so refineCount 0 reads row 1.
                com.obrevel.xy.modules.player.data.EquipmentRefine curRefine = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.EquipmentRefine>(equipmentDto.equipmentExtraDto.refineCount + 1);

                bool isChecked = isUseCrash;
                _risingStarItemLabel.alpha = 1;
                _risingStarSilverLabel.alpha = 1;
                mStarItemId = curRefine.propsId;
                mNeedItemName = curRefine.props.name;
                mNeedItemCount = curRefine.propsAmount;
                mNeedSilverCount = curRefine.silver;
                // The gold cost is the unit price times the amount, for example 50 × 3 = 150. When
                // unchecked it is 0, so the gold check on click is made against 0.
                if (isChecked)
                {
                    int goldPriceForOneItem = curRefine.props.buyPrice;
                    mNeedGoldCount = goldPriceForOneItem * mNeedItemCount;

                    _risingStarGoldLabel.alpha = 1;
                    _risingStarGoldLabel.text = string.Format(I18nMessagesManager.gettext("[549686]需要元宝:[-]  [FFFFFF]{0}[-]") , mNeedGoldCount);
                }
                else
                {
                    mNeedGoldCount = 0;
                    _risingStarGoldLabel.alpha = 0;
                }
                // An amount of 0 or 1 shows only the name, and larger amounts show the count too.
                // When gold is used the text is greyed, matching the click handler skipping the
                // item-count check.
                switch (curRefine.propsAmount)
                {
                    case 0:
                        _risingStarItemLabel.text = string.Format(I18nMessagesManager.gettext("[549686]需要:[-]  [{0}]{1}[-]") , isChecked ? "636363" : "4b4748" , curRefine.props.name);
                        break;
                    case 1:
                        _risingStarItemLabel.text = string.Format(I18nMessagesManager.gettext("[549686]需要:[-]  [{0}]{1}[-]") , isChecked ? "636363" : AppUtils.GetColorByItemQualityToString(curRefine.props.quality) , curRefine.props.name);
                        break;
                    default:
                        _risingStarItemLabel.text = string.Format(I18nMessagesManager.gettext("[549686]需要:[-]  [{0}]{1}个{2}[-]") , isChecked ? "636363" : AppUtils.GetColorByItemQualityToString(curRefine.props.quality) , curRefine.propsAmount , curRefine.props.name);
                        break;
                }
                _risingStarSilverLabel.text = string.Format(I18nMessagesManager.gettext("[549686]需要铜贝:[-]  [FFFFFF]{0}[-]") , curRefine.silver);


            }
        }
        else
        {
            // Regular star-up: the name, amount and silver come from the current star, and gold
            // comes from the item's buy price. A missing item gives an empty name and zero gold.
            _risingStarGoldLabel.alpha = 1;
            _risingStarItemLabel.alpha = 1;
            _risingStarSilverLabel.alpha = 1;

            UpdateButtonStatus(I18nMessagesManager.gettext("升星") , true);
            NGUITools.SetActive(_useCrashCheckbox.gameObject, true);

            string propsName = GetStarItemName(currentStar);
            mNeedItemName = propsName;
            mNeedItemCount = currentStar.propsAmount;
            mNeedSilverCount = currentStar.silver;
            bool isChecked = this.isUseCrash;
            if (isChecked)
            {
                int goldPriceForOneItem = GetStarItemGold(currentStar);
                mNeedGoldCount = goldPriceForOneItem * mNeedItemCount;
                
                _risingStarGoldLabel.alpha = 1;
                _risingStarGoldLabel.text = string.Format(I18nMessagesManager.gettext("[549686]需要元宝:[-]  [FFFFFF]{0}[-]") , mNeedGoldCount);
            }
            else
            {
                mNeedGoldCount = 0;
                _risingStarGoldLabel.alpha = 0;
            }
            switch (currentStar.propsAmount)
            {
                case 0:
                    _risingStarItemLabel.text = string.Format(I18nMessagesManager.gettext("[549686]需要:[-]  [{0}]{1}[-]") , isChecked ? "636363" : "4b4748" , propsName);
                    break;
                case 1:
                    _risingStarItemLabel.text = string.Format(I18nMessagesManager.gettext("[549686]需要:[-]  [{0}]{1}[-]") , isChecked ? "636363" : AppUtils.GetColorByItemQualityToString(currentStar.props.quality) , propsName);
                    break;
                default:
                    _risingStarItemLabel.text = string.Format(I18nMessagesManager.gettext("[549686]需要:[-]  [{0}]{1}个{2}[-]") , isChecked ? "636363" : AppUtils.GetColorByItemQualityToString(currentStar.props.quality) , currentStar.propsAmount , propsName);
                    break;
            }
            _risingStarSilverLabel.text = string.Format(I18nMessagesManager.gettext("[549686]需要铜贝:[-]  [FFFFFF]{0}[-]") , mNeedSilverCount);
        }
    }

    /// <summary>
    /// isEnabled only toggles the particle effect; the button stays clickable, and
    /// OnShengxingButtonClicked decides what a click does.
    /// </summary>
    void UpdateButtonStatus(string btnlbl , bool isEnabled)
    {
        //btn label
        NGUITools.SetActive(_risingStarParticleObject, isEnabled);
        _shengXingBtnLabel.text = btnlbl;
    }

    void OnShengxingButtonClicked()
    {
        // With no selection, a click opens the selector instead of upgrading.
        if (equipmentDto == null)
        {
            ProxyIntensifyItemSelectModule.Open(new IntensifyItemSelectController.OnIntensifyEquipmentSelectDelegate(OnSelectItem));
            return;
        }

        // At the last star with refines used up (which, for any non-negative count, includes a
        // zero VIP limit), the button reads change equipment, so the click reopens the selector.
        if (currentStar.propsId == 0 && equipmentDto.equipmentExtraDto.refineCount >= PlayerModel.Instance.GetVip().vip.maxRefineCount)
        {
            ProxyIntensifyItemSelectModule.Open(new IntensifyItemSelectController.OnIntensifyEquipmentSelectDelegate(OnSelectItem));
            return;
        }

        bool isChecked = isUseCrash;

        // Items are counted only when gold is not used to cover them; mStarItemId and
        // mNeedItemCount come from the last refresh.
        if (!isChecked)
        {
            //check item
            int propNum = PacketModel.Instance.getPropNumByID(mStarItemId);
            if (propNum < mNeedItemCount)
            {
                TipManager.AddRedTip(string.Format(I18nMessagesManager.gettext("{0}不足，无法{1}"), mNeedItemName, _shengXingBtnLabel.text));
                return;
            }
        }

        //check silver
        if (!AppUtils.CheckSilverPass(mNeedSilverCount, null))
        {
            return;
        }

        //check gold
        if (!AppUtils.CheckGoldPass(mNeedGoldCount, true))
        {
            return;
        }

        //umeng
        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("装备强化"), I18nMessagesManager.gettext("点击升星"));

        // Sends the equipment's uniqueId and the checkbox state; the reply goes to
        // OnShengxingRequestSuccessed.
        var request = com.obrevel.xy.services.PetEquipmentService.star(equipmentDto.uniqueId, _useCrashCheckbox.isChecked);
        ServiceRequestAction.requestServer(request, I18nMessagesManager.gettext("正在升星,请稍后..."), OnShengxingRequestSuccessed);
    }

    void OnShengxingRequestSuccessed(cn.gecko.broadcast.GeneralResponse response)
    {
        // Guards against a reply that arrives after this controller is gone.
        if (this == null)
        {
            return;
        }

        com.obrevel.xy.modules.player.dto.EquipmentDto dto = response as com.obrevel.xy.modules.player.dto.EquipmentDto;
        // Must run before UpdateEquipmentDto, because it compares the hole count of the
        // still-current equipmentDto with the reply's.
        CheckHaveNewHoleOpened(dto);
        UpdateEquipmentDto(dto);
    }

    void CheckHaveNewHoleOpened(com.obrevel.xy.modules.player.dto.EquipmentDto dto)
    {
        if (equipmentDto.equipmentExtraDto.holeCount != dto.equipmentExtraDto.holeCount)
        {
            // Any change in hole count raises one tip naming the new star.
            TipManager.AddRedTip(string.Format(I18nMessagesManager.gettext("装备升到{0}星，额外增加1个宝石孔") , dto.equipmentExtraDto.starId));
        }
    }

    /// <summary>
    /// Runs with equipmentDto already replaced while currentStar still holds the earlier star, so
    /// the id comparison decides the tip. With an old star of 7, a new star of 7 or lower is a
    /// failure, and 8 is a success.
    /// </summary>
    protected override void OnEquipmentDtoUpdate()
    {
        int newStarId = equipmentDto.equipmentExtraDto.starId;

        //tip
        if (newStarId <= currentStar.id)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("升星失败"));
        }
        else
        {

			// Ids above 15 are reported as refining, and the offset is new minus old; for example,
			// 15 to 18 gives 3.
			if(newStarId>15)
			{
				TipManager.AddGreenTip(I18nMessagesManager.gettext("熔炼成功"));
                int starOffset = newStarId - currentStar.id;
				_vipRisingStarSuccessTipsLabel.text= AppUtils.toText("熔炼成功，{}获得了升华，当前星级[00FF1E]+{}[-]", new object[] { equipmentDto.equipment.name, starOffset.ToString() });
				
			}
			else
			{
				TipManager.AddGreenTip(I18nMessagesManager.gettext("升星成功"));
			}
        }
        // The star is recached only after the tips, since they needed the earlier star; everything
        // below uses the new one.
        UpdateCurrentEquipmentStar();

        //update left panel.
        SetTitle(currentStar.id);

        com.obrevel.xy.modules.player.data.Equipment eq = equipmentDto.equipment;
        // Rows are updated in place, so a property count that differs from the row count logs and
        // stops without refreshing the right side, icon or particle.
        int newIdCount = eq != null ? eq.mainPropertyId.Count : 0;
        int oldPropertyCount = mPropertieItems != null ? mPropertieItems.Count : 0;
        if (newIdCount != oldPropertyCount)
        {
            Debug.LogError("newIdCount != oldPropertyCount");
            return;
        }

        int playerGrade = PlayerModel.Instance.GetPlayer().grade;
        double factor1 = 0;
        double factor2 = 0;
        double factor3 = 0;

        if (mPropertieItems != null)
        {
            for (int i = 0; i < oldPropertyCount; i++)
            {
                RisingStarPropItem item = mPropertieItems[i];

                // Uses the same index order as InitItems, so row i receives property i and its
                // factors.
                com.obrevel.xy.modules.player.data.XYProperty xyProperty = IntensifyItemController.GetProperty(eq.mainPropertyId[i]);
                factor1 = eq.factor1[i]; 
                factor2 = eq.factor2[i];
                factor3 = eq.factor3[i];
                item.UpdateView(currentStar, eq, xyProperty, i, factor1, factor2, factor3, playerGrade);
            }
        }

        //update right panel.
        UpdateRisingStarInfo();

        //update item cell.
        mItemCell.setData(PackItemUtils.getPackitemDto(equipmentDto), new ItemCell.OnItemClick(this.OnItemClick));

        //DoParticle.
        ShowResultParticle();
    }

    /// <summary>
    /// The first result instantiates the effect; later results replay that instance.
    /// </summary>
    void ShowResultParticle()
    {
        if (mResultParticleInstance == null)
        {
            GameObject particle = Utility.AddChild(_resultParticleParent, mResultParticlePrefab, 0f, 0f, -3f);
            mResultParticleInstance = particle;
        }
        else
        {
            AppUtils.PlayShurikenParticle(mResultParticleInstance);
        }
    }

    string GetCurStarStaticAdditionSuccessRateString(int additionSuccessFactor_)
    {
        com.obrevel.xy.modules.player.data.EquipmentStar curStar = equipmentDto.equipmentExtraDto.star;
        // Config 1098 (default 0) sets the star id from which the high rate is shown instead of
        // the low one. With the default, every non-negative id shows the high rate; for example,
        // high 2000 with factor 1 shows +20%.
        int boundaryId = AppUtils.GetStaticConfigValue(1098, 0);
        int factor = 0;
        
        if (curStar.id >= boundaryId)
        {
            factor = (int)(curStar.high * additionSuccessFactor_);
            return string.Format(I18nMessagesManager.gettext("高级附加成功率 +{0}%"), factor/100);
        }
        
        factor = (int)(curStar.low * additionSuccessFactor_);
        return string.Format(I18nMessagesManager.gettext("低级附加成功率 +{0}%") , factor/100);
    }

    string GetStarItemName(com.obrevel.xy.modules.player.data.EquipmentStar curStar_)
    {
        // Returns an empty string when the item isn't found, which leaves the name blank in the
        // cost label.
        cn.gecko.player.data.GeneralItem item = IntensifyItemController.GetGeneralItem(curStar_.propsId);
        if (item != null)
        {
            return item.name;
        }

        return string.Empty;
    }

    cn.gecko.player.data.RealItem GetStarItem(com.obrevel.xy.modules.player.data.EquipmentStar curStar_)
    {
        // Returns null unless the item exists and is a RealItem, the type that carries a buy
        // price.
        cn.gecko.player.data.GeneralItem item = IntensifyItemController.GetGeneralItem(curStar_.propsId);
        if (item != null && item is cn.gecko.player.data.RealItem)
        {
            return item as cn.gecko.player.data.RealItem;
        }

        return null;
    }

    int GetStarItemGold(com.obrevel.xy.modules.player.data.EquipmentStar curStar_)
    {
        // Returns zero when no RealItem is found, which makes the gold cost zero too.
        cn.gecko.player.data.RealItem item = GetStarItem(curStar_);
        if (item != null)
        {
            return item.buyPrice;
        }

        return 0;
    }

    void UpdateCurrentEquipmentStar()
    {
        // Call after every change to equipmentDto; currentStar does not follow it on its own.
        _curStar = equipmentDto.equipmentExtraDto.star;
    }
    
    void OnShowHelp()
    {
        AppUtils.ShowHelpWindow(7 , 0);
    }
}


//将属性封装起来便于管理。
public class RisingStarPropItem : MonoBehaviour
{
    public UILabel propNameLbl;
    public UILabel curStarValueLbl;
    public UILabel increaseValueLbl;
    public UISprite thingArrowSprite;
    public UISprite thingUpSprite;

    /// <summary>
    /// Percent properties are stored x100, e.g. 1250 shows +12%. The gain compares both values
    /// after that division.
    /// </summary>
    public void UpdateView(com.obrevel.xy.modules.player.data.EquipmentStar star_ , com.obrevel.xy.modules.player.data.Equipment equip_ , com.obrevel.xy.modules.player.data.XYProperty property_, int effectValueIndex_, double factor1 , double factor2 , double factor3, int playerGrade_ = 1)
    {
        propNameLbl.text = string.Format("[549686]{0}: [-]" , property_.name);
        // The value is an int, so for percent properties the division below truncates.
        int curStarPropValue = AppUtils.getMainPropertyValue(star_, equip_, effectValueIndex_ , factor1 , factor2 , factor3 , playerGrade_);
        if (property_.percent)
        {
            curStarPropValue /= 100;
            curStarValueLbl.text = string.Format("[00FF00]+{0}%[-]" , curStarPropValue);
        }
        else
        {
            curStarValueLbl.text = string.Format("[00FF00]+{0}[-]" , curStarPropValue);
        }

        // The gain is shown only when a further star-up exists and the property isn't flagged 1 in
        // ignoreStarId; the next star is the row with id + 1.
        if (star_.propsId != 0 && equip_.ignoreStarId[effectValueIndex_] != 1)
        {
            com.obrevel.xy.modules.player.data.EquipmentStar nextStar = DataCache.getDtoByCls<com.obrevel.xy.modules.player.data.EquipmentStar>(star_.id + 1);
			
            int nextStarPropValue = AppUtils.getMainPropertyValue(nextStar, equip_, effectValueIndex_, factor1, factor2, factor3, playerGrade_);
            if (property_.percent)
            {
                nextStarPropValue /= 100;
            }
            // Shown without a sign; for example, 300 now and 340 next gives 40.
            int gap = nextStarPropValue - curStarPropValue;
            increaseValueLbl.text = string.Format("[00FF00]{0}[-]" , gap);
            increaseValueLbl.alpha = 1;
            thingArrowSprite.alpha = 1;
            thingUpSprite.alpha = 1;
        }
        else
        {
            increaseValueLbl.alpha = 0;
            thingArrowSprite.alpha = 0;
            thingUpSprite.alpha = 0;
        }
    }
}
