/*
 * Drives an equipment identification panel for one selected piece of equipment. Identified extra
 * properties appear as grid rows keyed by property id, and each remaining unidentified slot up to
 * the equipment's extraCount appears as a placeholder row. UpdateIntensifyInfo works out the cost
 * in props, silver and, when the checkbox is ticked, gold, and caches it in fields that the button
 * handler checks before sending the identify request. The server result goes to
 * UpdateEquipmentDto. The OnEquipmentDtoUpdate override then relabels the front placeholder for
 * each newly revealed property instead of rebuilding the grid. The same button opens the item
 * selector when no equipment is set or when nothing is left to identify.
 */
using UnityEngine;
using System.Collections.Generic;
using cn.gecko.player.msg;
using cn.gecko.player.data;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.player.data;

public class DetermineController : IntensifyBaseController
{
    public GameObject _leftGridObj;

    public UIButton _jianDingButton;
    public UISprite _jianDingSprite;

    public UILabel _determineItemNameLabel;
    public GameObject _determineEquipItemPos;
    public UISprite _addItemSprite;

    public UICheckbox _useCrashCheckbox;

    public UILabel _intensifyItemLabel;
    public UILabel _intensifySilverLabel;
    public UILabel _intensifyGoldLabel;

    public GameObject _determineParticleObject;

    /// <summary>
    /// Props id taken from the EquipmentQuality entry for the equipment's quality. A value of 0
    /// means this quality cannot be identified.
    /// </summary>
    int mIntensifyItemId;

    /// <summary>
    /// Costs cached by UpdateIntensifyInfo and read by OnJiandingButtonClicked, so they must be
    /// refreshed before every click that can send a request.
    /// </summary>
    int mNeedItemCount;
    int mNeedSilverCount;
    int mNeedGoldCount;

    string mNeedItemName;

    /// <summary>
    /// Maps a property id to its row, so that a property already shown is never given a second row
    /// by OnEquipmentDtoUpdate. Created lazily by AddToidentifiedDict.
    /// </summary>
    Dictionary<int, TextImageItem> _identifiedPropertyDict; 

    /// <summary>
    /// Placeholder rows in grid order. They are consumed from index 0, so the topmost placeholder
    /// is always the one turned into an identified row.
    /// </summary>
    List<TextImageItem> _notIdentifiedPropertyList;

    GameObject mResultParticlePrefab;

    /// <summary>
    /// Created on the first PlayParticle call and reused on every later call.
    /// </summary>
    GameObject mResultParticleInstance;

    GameObject mTextImagePrefab;

    GameObject mItemCellPrefab;

    bool bChanged;

    bool bNeedEnabled;

    /// <summary>
    /// Ticking or unticking the checkbox changes whether gold replaces the props requirement, so
    /// the cost labels are recomputed.
    /// </summary>
    void OnStateChange(bool statue)
    {
        UpdateIntensifyInfo();
    }

    ItemCell mItemCell;

    void InitCheckbox()
    {
        // Unsubscribed again in ClearAll on destroy.
        _useCrashCheckbox.onStateChange += OnStateChange;
    }

    public bool isUseCrash
    {
        get{
            return _useCrashCheckbox.isChecked;
        }
    }

    protected override void Init()
    {
        base.Init();

        mTextImagePrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabIntensifyContent/TextImageItem") as GameObject;
        mResultParticlePrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabIntensifyContent/Eff_UI_intensify_004_1") as GameObject;
        mItemCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPacketContent/ItemCellPrefab") as GameObject;

        // A single cell is created under the target position with no data. Clicking it always
        // opens the selector, whatever equipment it shows.
        GameObject itemCell = NGUITools.AddChild(_determineEquipItemPos, mItemCellPrefab);
        mItemCell = itemCell.GetComponent<ItemCell>();
        mItemCell.setData(null, OnItemClick);

        InitCheckbox();
    }

    public void OnItemClick(PackItemDto dto)
    {
        ProxyIntensifyItemSelectModule.Open(OnSelectItem);
    }

    /// <summary>
    /// Stores the selection in the base-class fields. Old rows are destroyed before rebuilding:
    /// otherwise a property id already in the dictionary would make AddToidentifiedDict refuse the
    /// new row, leaving it in the grid but untracked.
    /// </summary>
    public void OnSelectItem(string petId_, object extraObject_, object extraObjectForEquip_)
    {
        petId = petId_;
        extraObject = extraObject_;
        extraObjectForEquip = extraObjectForEquip_;

        clearPropertyCell();
        SetEquipmentInfo();
    }

    protected override void ViewWillAppear(bool animated_)
    {
        base.ViewWillAppear(animated_);

        SetEquipmentInfo();
    }

    private void SetEquipmentInfo()
    {
        // Without a valid target the button label asks for a selection and the add sprite is
        // shown. No rows or costs are built.
        if (!isVaild)
        {
            _jianDingButton.GetComponentInChildren<UILabel>().text = I18nMessagesManager.gettext("选择\n装备");
            NGUITools.SetActiveSelf(_addItemSprite.gameObject, true);
        }
        else
        {
            _jianDingButton.GetComponentInChildren<UILabel>().text = I18nMessagesManager.gettext("鉴定");
            
            NGUITools.SetActiveSelf(_addItemSprite.gameObject, false);

            InitEquipmentInfo();
            InitItems();
        }
    }

    private void InitEquipmentInfo()
    {
        Equipment playerEquipment = equipmentDto.equipment;

        // Label shows "<type> - <name>", coloured by the equipment's quality.
        _determineItemNameLabel.text = string.Format("{0} - {1}", EquipmentTypeName, playerEquipment.name);
        _determineItemNameLabel.color = AppUtils.GetColorByItemQuality(playerEquipment.quality);

        mItemCell.setData(PackItemUtils.getPackitemDto(equipmentDto), OnItemClick);
    }

    protected override void OnDestroy()
    {
        // Only releases the references and the checkbox handler. Row objects are not destroyed
        // here.
        ClearAll();

        base.OnDestroy();
    }

    private void ClearAll()
    {
        _useCrashCheckbox.onStateChange -= OnStateChange;

        if (_identifiedPropertyDict != null)
        {
            _identifiedPropertyDict.Clear();
            _identifiedPropertyDict = null;
        }
        if (_notIdentifiedPropertyList != null)
        {
            _notIdentifiedPropertyList.Clear();
            _notIdentifiedPropertyList = null;
        }
    }

    private void InitItems()
    {
        Equipment equip = null;
        // The configured equipment supplies extraCount, the total number of extra property slots
        // that both loops fill.
        equip = IntensifyItemController.GetEquipment(equipmentDto.equipmentId);

        List<ExtraPropertyDto> extraDtos = equipmentDto.equipmentExtraDto.extraPropertyList;

        int dtoCount = extraDtos.Count;

        int currentCount = 0;

        int playerGrade = PlayerModel.Instance.GetPlayer().grade;

        for (int i = 0; i < dtoCount; ++i)
        {
            ExtraPropertyDto dto = extraDtos[i];

            XYProperty property = IntensifyItemController.GetProperty(dto.id);
            // Unknown property ids are skipped without counting, so they end up as placeholders.
            // For example, extraCount 4 with 3 properties, 1 of them unknown, gives 2 identified
            // rows and 2 placeholders.
            if (property == null)
            {
                Debug.LogError(string.Format("<= key '{0}' not in propertyDict =>", dto.id));
                continue;
            }

            // Numbering carries on across both loops, so placeholders sort below the identified
            // rows.
            string name = (currentCount + 1).ToString();
            name = name.PadLeft(10, '0');

            AddItem(name, equip, dto, playerGrade);
            ++currentCount;
        }

        // If extraCount is not above the identified count, the result is zero or negative and no
        // placeholders are added.
        int notIdentifiedCount = equip.extraCount - currentCount;
        for (int j = 0; j < notIdentifiedCount; ++j)
        {
            string name = (currentCount + 1).ToString();
            name = name.PadLeft(10, '0');

            AddNotIdentifiedItem(name);
            ++currentCount;
        }

        UIGrid uiGrid = _leftGridObj.GetComponent<UIGrid>();
        uiGrid.sorted = true;
        uiGrid.repositionNow = true;

        // The button label and particle state depend on the placeholder list, so this runs after
        // both loops.
        RefreshIdentifiedStatus();

        UpdateIntensifyInfo();

        mItemCell.setData(PackItemUtils.getPackitemDto(equipmentDto), OnItemClick);
    }

    private void UpdateIntensifyInfo()
    {
        // The checkbox handler can fire before any equipment is selected.
        if (equipmentDto == null)
        {
            return;
        }

        Equipment equipment = equipmentDto.equipment;
        int quality = equipment.quality;

        // If no quality entry is found, the method returns early and the labels and cached costs
        // keep their previous values.
        EquipmentQuality equipQuality = DataCache.getDtoByCls<EquipmentQuality>(quality);
        if (equipQuality == null)
        {
            GameDebuger.Log("equipQuality == null", true);
            return;
        }

        mIntensifyItemId = equipQuality.propsId;

        // Non-identifiable equipment shows only the red message, hides silver and gold, and zeroes
        // the item and silver requirements.
        if (mIntensifyItemId == 0)
        {
            _intensifyItemLabel.alpha = 1.0f;
            _intensifyItemLabel.text = I18nMessagesManager.gettext("[FF4B4B]此装备无法鉴定[-]");

            _intensifyGoldLabel.alpha = 0.0f;
            _intensifySilverLabel.alpha = 0.0f;

            mNeedItemCount = 0;
            mNeedItemName = string.Empty;

            mNeedSilverCount = 0;

            return;
        }

        _intensifyItemLabel.alpha = 1.0f;
        _intensifySilverLabel.alpha = 1.0f;

        Props item = DataCache.getDtoByCls<GeneralItem>(mIntensifyItemId) as Props;
        mNeedItemName = item.name;

        mNeedItemCount = equipQuality.propsAmount;
        mNeedSilverCount = equipQuality.silver;

        int hasCount = 0;
        hasCount = PacketModel.Instance.getPropNumByID(mIntensifyItemId);

        _intensifySilverLabel.text = string.Format( I18nMessagesManager.gettext("[549686]需铜贝:[-] {0}"), mNeedSilverCount);

        // With the checkbox ticked, gold covers the props at their buy price, e.g. buyPrice 20 and
        // propsAmount 3 give mNeedGoldCount 60. Unticked, gold is 0 and the props themselves are
        // required.
        if (isUseCrash)
        {
            mNeedGoldCount = item.buyPrice * mNeedItemCount;
            _intensifyItemLabel.text = string.Format(I18nMessagesManager.gettext("[636363]需要{0}: {1}个[-]"), mNeedItemName, mNeedItemCount);
            _intensifyGoldLabel.text = string.Format(I18nMessagesManager.gettext("[549686]需元宝:[-] {0}"), mNeedGoldCount);
            _intensifyGoldLabel.alpha = 1.0f;
        }
        else
        {
            mNeedGoldCount = 0;
            _intensifyItemLabel.text = string.Format(I18nMessagesManager.gettext("[549686]需要{0}:[-] {1}个"), mNeedItemName, mNeedItemCount);
            _intensifyGoldLabel.text = string.Empty;
            _intensifyGoldLabel.alpha = 0.0f;
        }
    }

    private void AddItem(string name_, Equipment equip_, ExtraPropertyDto extra_, int grade_)
    {
        GameObject item = Utility.AddChild(_leftGridObj, mTextImagePrefab);
        item.name = name_;

        TextImageItem textItem = item.GetComponent<TextImageItem>();

        string cHanged = string.Empty;
        string maxValue = string.Empty;
        // getAdditionValueString also fills cHanged and maxValue through ref; cHanged is placed
        // inside the leading colour brackets of the label markup.
        string strValue = AppUtils.getAdditionValueString(equip_, extra_, grade_, ref cHanged, ref maxValue);
        textItem._label.text =  string.Format(I18nMessagesManager.gettext("[{0}]{1}+{2}  (最高{3})[-]"), cHanged, extra_.property.name, strValue, maxValue);
        
        // Registers the row under its property id so that later updates skip this property.
        AddToidentifiedDict(extra_.id, textItem);
    }

    private void AddNotIdentifiedItem(string name_)
    {
        GameObject item = Utility.AddChild(_leftGridObj, mTextImagePrefab);
        item.name = name_;

        TextImageItem textItem = item.GetComponent<TextImageItem>();
        textItem._label.text = I18nMessagesManager.gettext("[7E7E7E]未鉴定[-]");

        AddToNotIdentifiedList(textItem);
    }

    /// <summary>
    /// With no equipment, or with no placeholders left, the button acts as "select or change
    /// equipment" and opens the selector instead of identifying.
    /// </summary>
    private void OnJiandingButtonClicked()
    {
        if (equipmentDto == null)
        {
            ProxyIntensifyItemSelectModule.Open(OnSelectItem);
            return;
        }

        bool bNotIdentifed = _notIdentifiedPropertyList != null && _notIdentifiedPropertyList.Count > 0;
        if (!bNotIdentifed)
        {
            ProxyIntensifyItemSelectModule.Open(OnSelectItem);
            return;
        }

        // Props are checked only when gold is not being used. For example, needing 3 while holding
        // 1 shows a tip naming a shortfall of 2 and stops.
        bool bUseCrash = isUseCrash;
        if (!bUseCrash)
        {
            int count = PacketModel.Instance.getPropNumByID(mIntensifyItemId);
            if (count < mNeedItemCount)
            {
                int lackCount = mNeedItemCount - count;
                TipManager.AddRedTip(string.Format(I18nMessagesManager.gettext("缺少{0}{1}个,无法鉴定"), mNeedItemName, lackCount));
                return;
            }
        }

        // The silver and gold checks run in that order, and either failure aborts silently here.
        // Unticked, the gold check is made with 0.
        bool silverPass = AppUtils.CheckSilverPass(mNeedSilverCount);
        if (!silverPass)
        {
            return;
        }

        bool goldPass = AppUtils.CheckGoldPass(mNeedGoldCount, true);
        if (!goldPass)
        {
            return;
        }

        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("装备强化"), I18nMessagesManager.gettext("点击鉴定"));
        // Identification targets the equipment's uniqueId, and the gold flag is captured before
        // any await, so later checkbox changes do not affect this request.
        cn.gecko.broadcast.GeneralRequest request = PetEquipmentService.identify(equipmentDto.uniqueId, bUseCrash);
        ServiceRequestAction.requestServer(request, I18nMessagesManager.gettext("正在鉴定,请稍后..."), OnJiandingSuccessed);
    }

    private void OnJiandingSuccessed(cn.gecko.broadcast.GeneralResponse e)
    {
        // Unity's overloaded equality reports a destroyed component as null, so a response
        // arriving after the panel is gone is ignored.
        if (this == null)
        {
            return;
        }

        EquipmentDto dto = e as EquipmentDto;
        UpdateEquipmentDto(dto);
    }

    protected override void OnEquipmentDtoUpdate()
    {
        // Only properties missing from the dictionary are processed, so each call reveals just the
        // newly identified ones.
        List<ExtraPropertyDto> extraDtos = equipmentDto.equipmentExtraDto.extraPropertyList;

        int result = 0;

        int playerGrade = PlayerModel.Instance.GetPlayer().grade;

        for (int i = 0, count = extraDtos.Count; i < count; ++i)
        {
            //the key id had been add to Dict.
            if (_identifiedPropertyDict != null && _identifiedPropertyDict.ContainsKey(extraDtos[i].id))
            {
                continue;
            }

            // Result 0 means the front placeholder was relabelled in place and keeps its original
            // name, so the grid order does not change.
            result = MoveNotIdentifiedToDict(equipmentDto.equipment, extraDtos[i], PlayerModel.Instance.GetPlayer().grade);
            switch (result)
            {
                // No placeholders were left, so a fresh row is appended, numbered after the
                // current identified count.
                case -1:
                    Debug.Log("the impossible case.");

                    //add a new item.
                    string name = (_identifiedPropertyDict.Count + 1).ToString();
                    name = name.PadLeft(10, '0');

                    AddItem(name, equipmentDto.equipment, extraDtos[i], playerGrade);
                    break;

                // A duplicate id stops the loop early and skips the status and cost refresh below.
                case -2:
                    Debug.LogError("extraDtos[index].id is existed!! error!!");
                    return;
            }
        }

        RefreshIdentifiedStatus();

        UpdateIntensifyInfo();
    }

    /// <summary>
    /// Returns false and stores nothing when the id is already present.
    /// </summary>
    private bool AddToidentifiedDict(int propertyId_, TextImageItem item_)
    {
        if (_identifiedPropertyDict == null)
        {
            _identifiedPropertyDict = new Dictionary<int, TextImageItem>();
        }

        if (_identifiedPropertyDict.ContainsKey(propertyId_))
        {
            return false;
        }

        _identifiedPropertyDict.Add(propertyId_, item_);

        return true;
    }

    private void AddToNotIdentifiedList(TextImageItem item_)
    {
        if (_notIdentifiedPropertyList == null)
        {
            _notIdentifiedPropertyList = new List<TextImageItem>();
        }

        _notIdentifiedPropertyList.Add(item_);
    }

    /// <summary>
    /// Destroys the row objects but keeps the empty collections for reuse.
    /// </summary>
    private void clearPropertyCell()
    {
        if (_identifiedPropertyDict != null)
        {
            foreach (var possibility in _identifiedPropertyDict.Values)
            {
                NGUITools.Destroy(possibility.gameObject);
            }
            _identifiedPropertyDict.Clear();
        }

        if (_notIdentifiedPropertyList != null)
        {
            foreach (var notIdentifiedPossi in _notIdentifiedPropertyList)
            {
                NGUITools.Destroy(notIdentifiedPossi.gameObject);
            }
            _notIdentifiedPropertyList.Clear();
        }
    }

    /// <summary>
    /// Returns -1 when no placeholder exists and -2 when the id is already registered. In the -2
    /// case the front placeholder has already been relabelled but stays in the list. Returns 0
    /// after moving it and playing the effect.
    /// </summary>
    private int MoveNotIdentifiedToDict(Equipment equip_, ExtraPropertyDto extra_, int grade_)
    {
        if (_notIdentifiedPropertyList == null || _notIdentifiedPropertyList.Count == 0)
            return -1;

        TextImageItem item = _notIdentifiedPropertyList[0];

        string cHanged = string.Empty;
        string maxValue = string.Empty;
        string strValue = AppUtils.getAdditionValueString(equip_, extra_, PlayerModel.Instance.GetPlayer().grade, ref cHanged, ref maxValue);
        item._label.text = string.Format(I18nMessagesManager.gettext("[{0}]{1}+{2}  (最高{3})[-]"), cHanged, extra_.property.name, strValue, maxValue);

        if (!AddToidentifiedDict(extra_.id, item))
        {
            return -2;
        }

        // remove from the notIdentified list.
        _notIdentifiedPropertyList.RemoveAt(0);

        //play the particle
        PlayParticle();

        return 0;
    }

    /// <summary>
    /// The first call only instantiates the effect under the item position; later calls replay the
    /// existing instance.
    /// </summary>
    private void PlayParticle()
    {
        if (mResultParticleInstance == null)
        {
            GameObject go = Utility.AddChild(_determineEquipItemPos, mResultParticlePrefab, 0, 0, -1);
            mResultParticleInstance = go;
        }
        else
        {
            AppUtils.PlayShurikenParticle(mResultParticleInstance);
        }
    }

    /// <summary>
    /// The particle object stays active only while placeholders remain, and the button label
    /// switches between its identify and change-equipment texts.
    /// </summary>
    private void RefreshIdentifiedStatus()
    {
        bool bNotIdentifed = _notIdentifiedPropertyList != null && _notIdentifiedPropertyList.Count > 0;
        if (!bNotIdentifed)
        {
            _jianDingButton.GetComponentInChildren<UILabel>().text = I18nMessagesManager.gettext("更换\n装备");
        }
        else
        {
            _jianDingButton.GetComponentInChildren<UILabel>().text = I18nMessagesManager.gettext("鉴定");
        }

        NGUITools.SetActive(_determineParticleObject, bNotIdentifed);
    }

    private void OnButtonTweenFinished(UITweener tween)
    {
        // Clearing onFinished stops the callback from running again on the same tween.
        if(tween!=null)
            tween.onFinished = null;
    }

    private void OnShowHelp()
    {
        AppUtils.ShowHelpWindow(6, 0);
    }
}
