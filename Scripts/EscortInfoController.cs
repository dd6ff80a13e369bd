/*
 * Shows the escort panel for one EscortDto: the current tool tier, its reward figures, the next
 * tier's success rate, a daily bonus-time text, and the names of the items used to refresh and to
 * insure. ShowEscortInfo stores the dto and fills the labels. The button handlers then read that
 * stored dto and send refresh or start requests through EscortService, and a refreshed dto comes
 * back through ShowEscortInfo. The insurance checkbox and the gold-fallback toggle only set flags
 * (isSecure, IsUseGoldWhenPropsNotEnough) that later requests and item checks read. A pooled
 * highlight effect is spawned once, moved onto the slot of the current tier, and despawned when
 * the panel closes or the escort starts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using cn.gecko.commons.data;
using cn.gecko.player.data;
using com.obrevel.xy.modules.escort.dto;
using com.obrevel.xy.modules.escort.data;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.scene;
using cn.gecko.player.msg;
using cn.gecko.broadcast;


public class EscortInfoController : MonoBehaviour
{
    public UILabel goodLbl;
    public UILabel moneyLbl;
    public UILabel ExpLbl;
    public UILabel probabilityLbl;
    public UILabel refreshLbl;
    public UILabel buyLbl;
    public UILabel pointLbl;

    /// <summary>
    /// Set by ShowEscortInfo; the click handlers read it, so it must be set before any button is
    /// used.
    /// </summary>
    private EscortDto escortDto;
    /// <summary>
    /// One slot per tool tier, indexed by toolIds - 1, so tier 1 is element 0. The point label and
    /// the effect are moved onto the slot of the current tier.
    /// </summary>
    public List<GameObject> materialList;
    private UISprite lastSprite;
    /// <summary>
    /// Sent with startEscort as the insurance choice; set by ClickBuy and cleared after a
    /// successful start.
    /// </summary>
    private bool isSecure=false;
    
    private GameObject btnPanel;
    private GameObject buyBtnCheckbox;
    private UICheckbox uiCheckbox;
    private UILabel additionTimeLbl;
    /// <summary>
    /// Set only through UseGoldWhenPropsNotEnough. When false, a missing refresh or insurance item
    /// gives a red tip instead of a gold purchase.
    /// </summary>
    private bool IsUseGoldWhenPropsNotEnough = false;
    private string effectPrefabAddress = "ArtResources/Prefabs/Effect/Common/Eff_game/eff_UI_IconEffects_012";
    /// <summary>
    /// Spawned instance of effectPrefabAddress; null until LoadFinish receives it, then reused by
    /// later ShowInfo calls instead of spawning again.
    /// </summary>
    GameObject effectPrefab;
    private void Awake()
    {
        Transform labelPanel = transform.FindChild("LabelPanel");
        btnPanel = transform.FindChild("BtnPanel").gameObject;
        if (btnPanel!=null)
        {
            buyBtnCheckbox = btnPanel.transform.FindChild("BuyBtnCheckbox").gameObject;
            if (buyBtnCheckbox != null)
            {
                uiCheckbox = buyBtnCheckbox.GetComponent<UICheckbox>();
            }
        }
        additionTimeLbl = labelPanel.FindChild("AdditionTime").GetComponent<UILabel>();
    }

    /// <summary>
    /// Callback for the pool Spawn in ShowInfo. It keeps the instance and attaches it to the slot
    /// of whatever tier escortDto holds when loading ends, which can differ from the tier at spawn
    /// time.
    /// </summary>
    private void LoadFinish(UnityEngine.Object inst)
    {
        effectPrefab = inst as GameObject ;
        if(effectPrefab == null)
        {
            return;
        }
        SetEffectObjParent(materialList[escortDto.toolIds-1].transform);
    }

    public void ShowEscortInfo(EscortDto _escortDto)
    {
        this.escortDto = _escortDto;
        ShowInfo(escortDto);
    }

    /// <summary>
    /// Puts the effect under the given slot at its local origin with a fixed scale and rotation;
    /// does nothing before the effect has loaded.
    /// </summary>
    private void SetEffectObjParent(Transform transf_)
    {
        if(effectPrefab != null)
        {
            effectPrefab.transform.parent = transf_;
            effectPrefab.transform.localPosition = Vector3.zero;
            effectPrefab.transform.localScale = new Vector3(88,88,0);
            effectPrefab.transform.localRotation = new Quaternion(0,180,0,0);
        }        
    }

    /// <summary>
    /// Fills every label from dto. Tiers below 6 also get the point label and the effect moved onto
    /// their slot; a toolIds of 6 or more skips that step but still fills the rest.
    /// </summary>
    private void ShowInfo(EscortDto dto)
    {
        if (dto.toolIds < 6)
        {
            // Keeps the label's own y and zeroes x and z, so it sits centred over the slot; e.g.
            // toolIds 3 uses materialList[2].
            pointLbl.transform.parent = materialList[dto.toolIds - 1].transform;
            pointLbl.transform.localPosition = new Vector3(0, pointLbl.transform.localPosition.y, 0);

            // Green text when the player's wealth point covers the tier's point cost, red
            // otherwise; both append the translated unit.
            if (PlayerModel.Instance.GetPlayer().wealth.point >= dto.tools.point)
            {
                pointLbl.text = "[b4ffc4]" + dto.tools.point + I18nMessagesManager.gettext("体力");
            }
            else
            {
                pointLbl.text = "[ff4b4b]" + dto.tools.point + I18nMessagesManager.gettext("体力");
            }

            // Spawns only on the first show; afterwards the existing instance is just moved to the
            // new slot.
            if(effectPrefab == null)
            {
                ResourcePoolManager.Instance.Spawn(effectPrefabAddress,LoadFinish,ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE); 
            }
            else
            {
                SetEffectObjParent(materialList[dto.toolIds - 1].transform);           
            }
            
        }

        // Config 1064 holds two windows joined by '&', each written as hour-minute. A value of
        // 12-30&20-30 would show 12:00 - 12:30 and 20:00 - 20:30, because each window's start is
        // always printed as minute 00 of its hour.
        StaticConfig addtimeData = DataCache.getDtoByCls<StaticConfig>(1064);
        string addTime = addtimeData.value;

        string[] addTimeStr = addTime.Split('&');

        string[] time = addTimeStr[0].Split('-');
        string[] time1 = addTimeStr[1].Split('-');


        additionTimeLbl.text = I18nMessagesManager.gettext("在每天") + time[0] + ":00 - " + time[0] + ":" + time[1] + I18nMessagesManager.gettext("和") + time1[0] + ":00 - " + time1[0] + ":" + time1[1] + I18nMessagesManager.gettext("问途,奖励有加成");

        int playerlv = PlayerModel.Instance.GetPlayer().grade;

        goodLbl.text = dto.tools.name;
        // Both rewards grow linearly with player grade: grade * factor1 + factor2. For example,
        // grade 30 with silver factors 100 and 500 gives 3500.
        int liver = playerlv * (dto.tools.sliverFactor1) + dto.tools.sliverFactor2;
        moneyLbl.text = liver.ToString();
        int exps = playerlv * (dto.tools.expFactor1) + dto.tools.expFactor2;
        ExpLbl.text = exps.ToString();
        // Tier 5 has no higher tier, so the label shows a fixed message instead of a rate.
        if (dto.toolIds == 5)
        {
            this.probabilityLbl.text = I18nMessagesManager.gettext("没有下级货物");
        }
        else
        {
            // The rate shown is the successRate of the next tier's EscortTools entry (toolIds +
            // 1), with any failAddRate bonus appended in green.
            EscortTools tool = DataCache.getDtoByCls<EscortTools>(dto.toolIds + 1);
            if (tool != null)
            {
                if (dto.failAddRate != 0)
                {
                    probabilityLbl.text = tool.successRate + "%+[00FF00]" + dto.failAddRate + "%[-]";
                }
                else
                {
                    probabilityLbl.text = tool.successRate + "%";
                }
            }
        }

        // Configs 1069 and 1066 each hold an item id as a string, and the names of the matching
        // GeneralItems go on the refresh and buy labels. int.Parse throws if the value is not
        // numeric.
        StaticConfig refershData = DataCache.getDtoByCls<StaticConfig>(1069);
        if (refershData != null)
        {
            GeneralItem data = DataCache.getDtoByCls<GeneralItem>(int.Parse(refershData.value));
            if (data != null)
            {
                this.refreshLbl.text = data.name;
            }
        }
        StaticConfig buyData = DataCache.getDtoByCls<StaticConfig>(1066);
        if (buyData != null)
        {
            GeneralItem data = DataCache.getDtoByCls<GeneralItem>(int.Parse(buyData.value));
            if (data != null)
            {
                this.buyLbl.text = data.name;
            }
        }
    }

    /// <summary>
    /// Requests a tier refresh only below tier 5. If the config 1069 item is in the backpack, the
    /// request goes out at once. Otherwise the gold option must be on and AppUtils.CheckGoldPass
    /// must accept the item's buyPrice; with the option off, a red tip names the missing item.
    /// </summary>
    void ClickRefresh()
    {
        if (escortDto.toolIds < 5)
        {
            if (IsPlayerHas(1069))
            {
                ServiceRequestAction.requestServer(EscortService.refershTools(), I18nMessagesManager.gettext("刷新问途数据中"), RefershToolsSuccess, RefershToolsFail);
            }
            else
            {
                StaticConfig refershData = DataCache.getDtoByCls<StaticConfig>(1069);
                if (refershData != null)
                {
                    RealItem itemData = DataCache.getDtoByCls<GeneralItem>(int.Parse(refershData.value)) as RealItem;
                    if (IsUseGoldWhenPropsNotEnough)
                    {
                        if (AppUtils.CheckGoldPass(itemData.buyPrice))
                        {
                            ServiceRequestAction.requestServer(EscortService.refershTools(), I18nMessagesManager.gettext("刷新问途数据中"), RefershToolsSuccess, RefershToolsFail);
                        }
                    }else{
                           TipManager.AddRedTip(I18nMessagesManager.gettext("需要一个")+ itemData.name); 
                    }
                }
            }
        }
        else
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("问途已经是最高级了"));
            return ;
		
        }
    }

    /// <summary>
    /// A successful refresh returns the new EscortDto, which redraws the whole panel through
    /// ShowEscortInfo; any other response type is ignored.
    /// </summary>
    private void RefershToolsSuccess(GeneralResponse e)
    {
        EscortDto dto = e as EscortDto;
        if (dto == null)
        {
            return;
        }
        ShowEscortInfo(dto);


    }

    /// <summary>
    /// An ErrorResponse only shows its message. Any other failure shows the failed-refresh tip and,
    /// when the response is an EscortDto, redraws only the probability label with its raised
    /// failAddRate.
    /// </summary>
    private void RefershToolsFail(GeneralResponse e)
    {
        if (e is ErrorResponse)
        {
            TipManager.AddRedTip((e as ErrorResponse).message.ToString());
            return;
        }

        TipManager.AddRedTip(I18nMessagesManager.gettext("刷新失败，下级货物几率增加"));

        EscortDto dto = e as EscortDto;
        if (dto == null)
        {
            return;
        }
        EscortTools tool = DataCache.getDtoByCls<EscortTools>(dto.toolIds + 1);
        if (tool != null)
        {
            if (dto.failAddRate != 0)
            {
                probabilityLbl.text = tool.successRate + "%+[00FF00]" + dto.failAddRate + "%[-]";
            }
            else
            {
                probabilityLbl.text = tool.successRate + "%";
            }
        }
    }
    /// <summary>
    /// Checkbox handler for insurance. Checking sets isSecure when the config 1066 item is owned.
    /// Otherwise, with the gold option on, a confirm window sets isSecure only if the gold check
    /// passes; with it off, isSecure stays false and a tip is shown. Unchecking always clears
    /// isSecure.
    /// </summary>
    void ClickBuy(bool checked_)
    {
        uiCheckbox.instantTween = true;
        if (checked_ == true)
        {
            if (IsPlayerHas(1066))
            {
                isSecure = true;
            }
            else
            {
                StaticConfig insurance=DataCache.getDtoByCls<StaticConfig>(1066);
                if (insurance != null)
                {
                    RealItem itemData =DataCache.getDtoByCls<GeneralItem>(int.Parse(insurance.value)) as RealItem;
                    if(IsUseGoldWhenPropsNotEnough){
                    // isSecure is set inside the confirm callback, so it keeps its earlier value
                    // until the player confirms.
                    WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("购买保险将消耗") + itemData.buyPrice + I18nMessagesManager.gettext("个元宝，是否购买问途") , I18nMessagesManager.gettext("确定") , delegate
                    {
                        if (AppUtils.CheckGoldPass(itemData.buyPrice))
                        {
                            uiCheckbox.checkSprite.alpha = 0;
                            isSecure = true;
                        }else{
                            isSecure = false;
                        }
                    });
                    }else{
                      isSecure = false;
                      TipManager.AddRedTip(I18nMessagesManager.gettext("抱歉,您没有 ")+itemData.name+I18nMessagesManager.gettext("且元宝不足, 无法购买保险"));  
                    }
                }
            }

        }
        else
        {
            // openTheView counts unchecked events. The first one (count 0) skips the missing-item
            // tip; later ones show it when the item is not owned.
            if (!IsPlayerHas(1066)&&openTheView!=0)
            {
                uiCheckbox.checkSprite.alpha = 0;
                isSecure = false;
                StaticConfig insurance = DataCache.getDtoByCls<StaticConfig>(1066);
                if (insurance != null)
                {
                  GeneralItem itemData = DataCache.getDtoByCls<GeneralItem>(int.Parse(insurance.value));
                  TipManager.AddRedTip(I18nMessagesManager.gettext("抱歉,您没有 ")+itemData.name+I18nMessagesManager.gettext(", 无法购买保险"));
                }
            }
            isSecure = false;
            openTheView ++;

        }
    }

    int openTheView = 0;
    /// <summary>
    /// Found by ClickBegin and kept across calls; StartEscortSuccess routes the player to it.
    /// </summary>
    Npc npc_;

    /// <summary>
    /// Starts an escort only while lastEscortTimes is positive and an NpcGeneral with function id 7
    /// exists. When several match, the last one in the cache is kept. The insurance flag is sent
    /// with the request.
    /// </summary>
    void ClickBegin()
    {
        if (escortDto.lastEscortTimes > 0)
        {
            foreach (Npc npc in DataCache.getArrayByCls<Npc>())
            {
                if (npc is NpcGeneral)
                {
                    NpcGeneral npcGenral = npc as NpcGeneral;
                    foreach (int number in npcGenral.npcFunctionId)
                    {
                        if (number == 7)
                        {
                            npc_ = npcGenral;
                        }
                    }

                }
            }
            if (npc_!=null)
            {
                ServiceRequestAction.requestServer(EscortService.startEscort(isSecure), I18nMessagesManager.gettext("开始问途"), StartEscortSuccess, StartEscortFail);
            }
        }
        else 
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("今天的问途次数已用完"));
        }
    }

    /// <summary>
    /// Publishes the dto to ProxyEscortModule and clears the insurance flag. It then marks escort
    /// mode in MissionGuidePathFinder and paths to npc_, closes the panel and returns the effect to
    /// the pool.
    /// </summary>
    void StartEscortSuccess(GeneralResponse e)
    {
        ProxyEscortModule.MyEscortDto = this.escortDto;
        isSecure = false;
        if(npc_ != null)
        {
            MissionGuidePathFinder.Instance.InEscortMark = true;
            MissionGuidePathFinder.Instance.FindNpc(npc_,false);
            MissionGuidePathFinder.Instance.JudgeMissionOrEscort(true);
        }
        ProxyEscortModule.Close();
        ReleaseEffectPrefab();
    }

    void StartEscortFail(ErrorResponse e)
    {
        TipManager.AddRedTip(e.message.ToString());
    }

    void ClickClose()
    {
        ProxyEscortModule.Close();
        ReleaseEffectPrefab();
    }

    private void ReleaseEffectPrefab()
    {
        if(effectPrefab != null)
        {
            // Despawned with the same pool type it was spawned with in ShowInfo.
            ResourcePoolManager.Instance.Despawn(effectPrefab,ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
        }
    }

    /// <summary>
    /// True when any backpack item's id equals the item id stored in the given config entry. False
    /// when the entry is missing or no item matches. Counts are not checked, so one item is enough.
    /// </summary>
    bool IsPlayerHas(int staticNum)
    {
        StaticConfig insurance = DataCache.getDtoByCls<StaticConfig>(staticNum);
        if (insurance != null)
        {
            List<PackItemDto> packItem = PacketModel.Instance.GetBackpackDto().dtos;

            foreach (PackItemDto item in packItem)
            {
                if (item.itemId == int.Parse(insurance.value))
                {
                    return true;
                }
            }
        }
       return false;
    }

    /// <summary>
    /// Handler for the gold-fallback toggle; ClickRefresh and ClickBuy read the flag.
    /// </summary>
    private void UseGoldWhenPropsNotEnough(bool b)
    {
        IsUseGoldWhenPropsNotEnough = b;
    }
}
