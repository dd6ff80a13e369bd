/*
 * Drives the pet attribute reset panel, where the pet's base attributes are rerolled and the
 * rolled result can be kept. Open reads the current pet from PetCageModel and fills the left
 * column, the per-attribute caps and the cost. OnShuffle spends items or, with the checkbox
 * ticked, ingots to request a reroll. The reroll result is kept in _newPetProperty and shown in
 * varContent until OnReplace commits it and the pet model is updated. The cost fields (_itemId,
 * _essentialCount, unitPrice, _lackCount, buyPrice) are set during Open and refreshed after each
 * reroll, and OnShuffle branches on them.
 */
using UnityEngine;
using cn.gecko.player.data;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.pet.data;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.services;
using System;

public class PetPropertyResetController : MonoBehaviour {

    public Transform petCellPos;

    public Transform preInfo;
    public GameObject varContent;
    public Transform tipInfo;

    public UILabel propsTipLabel;
    public UILabel priceTipLabel;

    /// <summary>
    /// Default ingot price per missing item; InitPetDateView replaces it with the item's buyPrice.
    /// </summary>
    int unitPrice = 30;

    int buyPrice;//需要的元宝
    public UICheckbox checkBox;
    /// <summary>
    /// Static, so the "pay with ingots" choice carries over to later instances of the panel; Open
    /// copies it onto the checkbox.
    /// </summary>
    static bool isChecked = false;
    int _essentialCount = 1; //需要道具数量
    int _itemId; //道具 id;
    /// <summary>
    /// Owned count minus required count; a negative value is the number of items short.
    /// </summary>
    int _lackCount; //缺少道具数量

    UILabel[] preInfoList;
    UILabel[] newInfoList;
    UILabel[] tipInfoList;

    private PetDto _curPetDto;
    private PetQualificationDto _newPetProperty;

    private GameObject mPetCellPrefab;

    #region  ------------ unity lifeCycle ----------------
    void Awake()
    {
        // Each label array is indexed by position, so the child order in the hierarchy must match
        // the indices used below. The labels are collected before varContent is hidden, because
        // GetComponentsInChildren skips inactive objects by default.
        mPetCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetTextureCellPrefab") as GameObject;
        preInfoList = preInfo.GetComponentsInChildren<UILabel>();
        newInfoList = varContent.GetComponentsInChildren<UILabel>();
        tipInfoList = tipInfo.GetComponentsInChildren<UILabel>();
        varContent.SetActive(false);
    }

    void OnDestroy()
    {
        // Detaches the handler so the checkbox no longer calls back into this destroyed
        // controller.
        checkBox.onStateChange = null;
        mPetCellPrefab = null;
    }

    #endregion 

    #region -------- init Data view ------------

    /// <summary>
    /// Must run before any event handler: it sets _curPetDto, which every other method reads.
    /// </summary>
    public void Open()
    {
        checkBox.isChecked = isChecked;
        checkBox.onStateChange = OnCheckbox;
        // Wires the handler after setting isChecked, so restoring the saved state does not go
        // through OnCheckbox.
        _curPetDto = PetCageModel.Instance.CurrPet;
        InitPetDateView();
    }

    void InitPetDateView()
    {
        InitPreInfoList();
        Pet pet = _curPetDto.pet;
        GameObject obj = NGUITools.AddChild(petCellPos.gameObject, mPetCellPrefab);
        PetTextureCell cell = obj.GetComponent<PetTextureCell>();
        cell.setData(_curPetDto);
        // If the configured item is not found, the method logs and returns before the tip, unit
        // price and shortfall are set, so those keep their prior values.
        _itemId = (int)AppUtils.getBaseFactor(1241, 24101f);
        RealItem item = DataCache.getDtoByCls<GeneralItem>(_itemId) as RealItem;
        if (item == null)
        {
            string str =AppUtils.toText(I18nMessagesManager.gettext("当前数据表填写的消耗物品 id = {},数据有误,请检查数据"), new object[] { _itemId.ToString() });
            Debug.LogError(str);
            return;
        }
        //初始妖灵
        if (_curPetDto.variety == (int)EPetVatiety.Vatiety_Normal)
        {
            PetLevel level = DataCache.getDtoByCls<PetLevel>(pet.level);
            if (level!=null)
            {
                // If the level row is missing, _essentialCount keeps its previous value (1 on
                // first open).
                _essentialCount = level.propsCount;
            }
            
            tipInfoList[0].text = pet.maxPower.ToString();
            tipInfoList[1].text = pet.maxEndurance.ToString();
            tipInfoList[2].text = pet.maxSpirit.ToString();
            tipInfoList[3].text = pet.maxIntelligence.ToString();
            tipInfoList[4].text = pet.maxAgility.ToString();

        }
        else if ((_curPetDto.variety == (int)EPetVatiety.Vatiety_God) && (_curPetDto.cultivation != null))
        { //新增一级、二级段神兽

            _essentialCount = (int)_curPetDto.cultivation.restoreItemCount;
            // The key packs pet id and cultivation level, e.g. petId 12 and cultivationId 3 give
            // 1203.
            int idValue =_curPetDto.petId * 100 + _curPetDto.cultivationId;
             GodsConfig conf = DataCache.getDtoByCls<GodsConfig>(idValue);
            if (conf!=null)
            {
                tipInfoList[0].text = conf.maxPower.ToString();
                tipInfoList[1].text = conf.maxEndurance.ToString();
                tipInfoList[2].text = conf.maxSpirit.ToString();
                tipInfoList[3].text = conf.maxIntelligence.ToString();
                tipInfoList[4].text = conf.maxAgility.ToString();
            }

            
        }
        propsTipLabel.text =I18nMessagesManager.gettext( "每次洗点消耗资质丹 x ") + _essentialCount;
        unitPrice = item.buyPrice;
        UpdateBuyPriceView();
        
    }

    void UpdateBuyPriceView()
    {
        // For example, owning 1 item with 3 required gives -2, so buyPrice = 30 × 2 = 60 at the
        // default unit price.
        _lackCount = PacketModel.Instance.getPropNumByID(_itemId) - _essentialCount;
        if (_lackCount < 0)
        {
            buyPrice = unitPrice * Mathf.Abs(_lackCount);
            priceTipLabel.text =string.Format( I18nMessagesManager.gettext("道具不足,消耗{0}元宝代替"),buyPrice);
        }
        else
        {
            buyPrice = 0;
            priceTipLabel.text = I18nMessagesManager.gettext("道具不足，元宝代替");
        }
    }

    /// <summary>
    /// 刷新界面-妖灵的基础属性
    /// </summary>
    void InitPreInfoList()
    {
        // Fills the six labels in order: nature, then power, endurance, spirit, intelligence and
        // agility. Each uses a colored caption followed by the current base value.
        preInfoList[0].text = AppUtils.createColorText(I18nMessagesManager.gettext("属性："), 0x549686)
                              + AppUtils.getPetNature((int)_curPetDto.nature);
        preInfoList[1].text = AppUtils.createColorText(I18nMessagesManager.gettext("力量："), 0x549686)
                             + (_curPetDto.initPower);
        preInfoList[2].text = AppUtils.createColorText(I18nMessagesManager.gettext("耐力："), 0x549686)
                             + (_curPetDto.initEndurance);
        preInfoList[3].text = AppUtils.createColorText(I18nMessagesManager.gettext("精神："), 0x549686)
                             + (_curPetDto.initSpirit);
        preInfoList[4].text = AppUtils.createColorText(I18nMessagesManager.gettext("智力："), 0x549686)
                             + (_curPetDto.initIntelligence);
        preInfoList[5].text = AppUtils.createColorText(I18nMessagesManager.gettext("敏捷："), 0x549686)
                             + (_curPetDto.initAgility);
    }

    #endregion

    #region  --------Events---------
    /// <summary>
    /// 洗点
    /// </summary>
    void OnShuffle()
    {
        // With enough items the reroll is requested directly. Otherwise ingots are used only if
        // the checkbox is ticked and the gold check passes. An unticked box only shows a red tip
        // with the ingot cost.
        if (_lackCount >= 0)
        {
            ShufflePetProp();
        }
        else
        {
            if (isChecked)
            {
                if (AppUtils.CheckGoldPass(buyPrice, true))
                {
                    ShufflePetProp();
                }
				else
				{
					// The recharge prompt appears only when in-app purchase is enabled; otherwise
					// a failed gold check ends silently here.
					if (Version.IsInAppPurchase)
					{
	                    WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("元宝不足，请先充值"), I18nMessagesManager.gettext("充值"), OpenReChargePannel, I18nMessagesManager.gettext("取消"), null, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL, false);
					}
				}

            }
            else
            {
                string str = AppUtils.toText(I18nMessagesManager.gettext("资质丹数量不足，可消耗{}元宝代替"), new object[] { buyPrice.ToString() });
                TipManager.AddRedTip(str);
            }
        }
    }

    void ShufflePetProp()
    {

        // The rolled values arrive as a PetQualificationDto and are only a preview. The pet itself
        // changes when OnReplace is called.
        ServiceRequestAction.requestServer(PetService.refreshQualification(_curPetDto.id), I18nMessagesManager.gettext("重置妖灵属性"),
          delegate(GeneralResponse ev)
          {
              _newPetProperty = ev as PetQualificationDto;
              if (_newPetProperty != null)
              {
                  TipManager.AddGreenTip(I18nMessagesManager.gettext("妖灵初始属性洗点成功"));
                  UpdatePetDataView();
                  // Recomputes the shortfall because the reroll consumed items.
                  UpdateBuyPriceView();
              }
              else
              {
                  Debug.LogError("newPetDto is null");
              }
          });
    }

    void OnReplace()
    {
        // Nothing is sent unless a reroll result is pending. After a successful swap the pending
        // result is cleared and the preview is hidden, so a repeat click does nothing.
        if (_newPetProperty != null)
        {
            ServiceRequestAction.requestServer(PetService.replaceQualification(_curPetDto.id), I18nMessagesManager.gettext("替换妖灵属性"),
               delegate(GeneralResponse ev)
               {
                   PetDto petDto = ev as PetDto;
                   if (petDto != null)
                   {
                       _curPetDto = petDto;
                       // Pushes the returned pet into the shared model before redrawing the left
                       // column from it.
                       PetCageModel.Instance.UpDatePet(_curPetDto);
                       PetCageModel.Instance.UpdatePetNatureList(_curPetDto);
                       InitPreInfoList();
                       _newPetProperty = null;
                       TipManager.AddGreenTip(I18nMessagesManager.gettext("妖灵初始属性替换成功"));
                       varContent.SetActive(false);
                   }
               });
        }
    }

    void UpdatePetDataView()
    {
        // newInfoList index i pairs with tipInfoList index i-1, because the cap labels have no
        // nature row.
        newInfoList[0].text = AppUtils.getPetNature((int)_newPetProperty.nature);
        newInfoList[1].text = GetPropertyText(_curPetDto.initPower, _newPetProperty.power, 0);
        newInfoList[2].text = GetPropertyText(_curPetDto.initEndurance, _newPetProperty.endurance, 1);
        newInfoList[3].text = GetPropertyText(_curPetDto.initSpirit, _newPetProperty.spirit, 2);
        newInfoList[4].text = GetPropertyText(_curPetDto.initIntelligence, _newPetProperty.intelligence, 3);
        newInfoList[5].text = GetPropertyText(_curPetDto.initAgility, _newPetProperty.agility, 4);
        varContent.SetActive(true);
    }

    void OpenReChargePannel()
	{
        // Routes to the first-pay screen when that activity applies. Both this panel and the main
        // module are then closed so the payment screen takes over.
        if(PlayerModel.Instance.IsFistPayActivety()){
			ProxyPayModule.OpenFirstPay();
		}else{
			ProxyPayModule.Open(-10);
		}
		OnClose();
		ProxyMainModule.Close();
        
    }

    void OnClose()
    {
        ProxyPetPropertyResetModule.Close();
    }

    void OnCheckbox(bool state)
    {
        isChecked = state;
    }

    #endregion

    #region --------------- private function ------------------

    /// <summary>
    /// Colors a rolled value relative to the old one. For example, old 100 and cap 120: new 120
    /// gets the cap color, 110 the gain color, 90 the loss color, and 100 stays plain. int.Parse
    /// throws FormatException if the cap label does not hold an integer.
    /// </summary>
    private string GetPropertyText(int oldValue,int newValue,int tipIndex)
    {
        string str = newValue.ToString();
        if (oldValue != newValue)
        {
            int offset = newValue - oldValue;
            if (offset > 0)
            {
                int maxValue = int.Parse(tipInfoList[tipIndex].text);
                if (newValue == maxValue)
                {
                    str = AppUtils.createColorText(str, 0xFFC939);
                }
                else
                {
                    str = AppUtils.createColorText(str, 0x5CD880);
                }
            }
            else
            {
                str = AppUtils.createColorText(str, 0xFF4B4B);
            }
        }
        return str;
    }
   
    #endregion   
}
