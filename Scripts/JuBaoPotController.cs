/*
 * Runs a rebate screen with three tiers, where the player spends gold once and then claims gold on
 * listed days. A tab bar picks the tier. That tier's Cornucopia record fills the cost and rate
 * labels and a grid of rebate items. The player's stored progress for the tier decides whether the
 * invest button is enabled and which days are claimable or already claimed. Open builds the tabs
 * and selects a default, and that selection reaches LoadTabContent through the tab bar callback.
 * Investing and claiming go through ServiceRequestAction, and a countdown label is refreshed from
 * CoolDownManager while it is visible.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.modules.cornucopia.data;
using com.obrevel.xy.modules.cornucopia.dto;
using com.obrevel.xy.services;

public class JuBaoPotController : MonoBehaviour
{
    private const string itemNAME = "Prefabs/Module/JuBaoPot/RebateItem";   //返利单元预设载入路径

    public JuBaoTabBar tabBar;

    /// <summary>
    /// The 1-based tier, used as the Cornucopia id and, minus 1, as the index into the player's VIP
    /// cornucopia flags.
    /// </summary>
    private int _curInvestType;

    public GameObject _juBaoBtn; //聚宝按扭
    public UILabel _investTipsLbl;
    public UILabel _investGoldLbl;
    public UILabel _timeLbl;
    public UILabel _timeTipLbl;
    public UILabel _vipTipsLbl;

    /// <summary>
    /// Mirrors the invest button's state; it is set only by SetJuBaoBtnActive and checked in
    /// OnJuBaoClick.
    /// </summary>
    private bool canBuy = true;
    GameObject itemPrefab;
    public UIGrid rebateItemAnchor;

    /// <summary>
    /// Rebate items keyed by day id. They are created once, for the first tier that loads, and
    /// reused afterwards by UpdateRebateItemList, which looks up each tier's day ids in this
    /// dictionary.
    /// </summary>
    Dictionary<int, RebateItem> rebateItemDic;
    Cornucopia _curInvestData;

    /// <summary>
    /// A missing prefab is only logged here.
    /// </summary>
    private void Awake()
    {
        //预载入rebateItem
        itemPrefab = ResourceLoader.Load(itemNAME, "prefab") as GameObject;

        if (itemPrefab == null)
        {
            Debug.LogError("RebateItem prefab is null");
        }
    }
    
    private void Start()
    {
        Open();
    }

    /// <summary>
    /// Refreshes the countdown every tenth frame. The timer is read in milliseconds and divided by
    /// 1000, so 90500 becomes 90 seconds. At zero or below, the label keeps its last text.
    /// </summary>
    private void Update()
    {
        if (Time.frameCount % 10 == 0)
        {
            if (_timeLbl.gameObject.activeSelf)
            {
                int remainTime = (int)(CoolDownManager.Instance.GetRemainTime("CorRemainTimer") / 1000L);
                if (remainTime > 0)
                {
                    _timeLbl.text = DateUtil.getVipTime(remainTime);
                }
            }            
        }        
    }

    #region  打开界面
    /// <summary>
    /// 打开界面
    /// </summary>
    public void Open()
    {
        //判断时间是否过期
        if (ProxyJuBaoPotModule.overdue)
        {
            //时间过期
            _timeLbl.gameObject.SetActive(false);
            _timeTipLbl.text = I18nMessagesManager.gettext("聚宝时间已过，无法聚宝");
        }
        else
        {
            // When the period has not expired, the label is blanked here and later filled by
            // Update once the countdown is positive.
            _timeLbl.text = string.Empty;
        }

        // Init must run before AddTab because it creates the tab list. The first tab is the
        // default unless a rebate is already running.
        tabBar.Init(OnTabSelectCallback);
        JuBaoTabButton defaultTab = tabBar.AddTab(I18nMessagesManager.gettext("初级聚宝"), 1);
        tabBar.AddTab(I18nMessagesManager.gettext("中级聚宝"), 2);
        tabBar.AddTab(I18nMessagesManager.gettext("高级聚宝"), 3);
        tabBar.Reposition();
        // With an active rebate, the tab whose type equals rebateLevel becomes the default; if no
        // tab matches, the first tab stays the default.
        if (!ProxyJuBaoPotModule.hasRebate)
        {
            _curInvestType = 1;
        }
        else
        {
            _curInvestType = ProxyJuBaoPotModule.rebateLevel;

            //设置默认选中的标签
            JuBaoTabButton[] tabs = tabBar.GetComponentsInChildren<JuBaoTabButton>();
            foreach (JuBaoTabButton tb in tabs)
            {
                if (tb.getType() == _curInvestType)
                {
                    defaultTab = tb;
                }
            }
        }
        if (defaultTab != null)
        {
            // Selecting the tab fires OnTabSelectCallback, which loads that tier.
            tabBar.SetSelectTab(defaultTab);
        }
    }
    #endregion

    #region 切换标签页
    public void OnTabSelectCallback(int tabType)
    {
        _curInvestType = tabType;
        LoadTabContent();
    }

    /// <summary>
    /// Loads the tier record and shows the VIP hint when the player's VIP flag for this tier is
    /// false. A missing record stops here and leaves the previous labels and items in place.
    /// </summary>
    private void LoadTabContent()
    {
        _curInvestData = DataCache.getDtoByCls<Cornucopia>(_curInvestType);
        NGUITools.SetActiveSelf(_vipTipsLbl.gameObject, !PlayerModel.Instance.GetVip().vip.cornucopia[_curInvestType - 1]);

        if (_curInvestData == null)
        {
            Debug.LogError("Cornucopia is null");
            return;
        }

        _investGoldLbl.text = _curInvestData.putGold + I18nMessagesManager.gettext(" 元宝");//设置按钮上的元宝数
        // For example, rate 10 and extraGold 200 give a first line of 10% and a second line of 200
        // followed by the localized currency word.
        _investTipsLbl.text = _curInvestData.rate + "%\n" + _curInvestData.extraGold + I18nMessagesManager.gettext(" 元宝");//设置投资描述

        // Later tiers only update the existing items, so each tier's daysID entries must already
        // be keys in rebateItemDic, or the indexer throws.
        if (rebateItemDic == null)
        {
            InitRebateItemList();
        }
        else
        {
            UpdateRebateItemList();
        }

        UpdateRebateBtnState();//更新聚宝按扭的界面状态  
    }

    private void InitRebateItemList()
    {
        rebateItemDic = new Dictionary<int, RebateItem>();
        for (int i = 0; i < _curInvestData.daysID.Count; i++)
        {
            GameObject itemGo = Utility.AddChild(rebateItemAnchor.gameObject, itemPrefab);
            RebateItem rebateItem = itemGo.GetComponent<RebateItem>();
            int itemId = _curInvestData.daysID[i];
            // Days are stored 0-based and shown 1-based, so a stored 0 becomes day 1. The lists
            // daysID, days and takeGold are read in parallel by position.
            int days = _curInvestData.days[i] + 1;
            int gold = _curInvestData.takeGold[i];
            rebateItem.InitItem(itemId, days, gold, ProcessRebateMessage);
            rebateItemDic.Add(itemId, rebateItem);
        }
        if (rebateItemAnchor != null)
        {
            rebateItemAnchor.repositionNow = true;
        }
    }

    /// <summary>
    /// 更新已经保存的单元
    /// </summary>
    private void UpdateRebateItemList()
    {
        for (int i = 0; i < _curInvestData.daysID.Count; i++)
        {
            int itemId = _curInvestData.daysID[i];
            int days = _curInvestData.days[i] + 1;
            int gold = _curInvestData.takeGold[i];
            rebateItemDic[itemId].UpdateInfo(itemId, days, gold);
        }
    }
    #endregion

    #region 设置能聚宝按扭状态
    /// <summary>
    /// 设置聚宝按钮能点击的状态
    /// </summary>
    private void UpdateRebateBtnState()
    {
        // Every item is reset to not done first, so states from a previously shown tier never
        // carry over.
        foreach (var item in rebateItemDic)
        {
            item.Value.SwitchByState(RebateItem.RESULT_STATE.notDone);
        }

        PlayerCornucopiaBodyDto dto = PlayerModel.Instance.GetPlayerCornucopiaBodyDto(_curInvestType);
        // No progress record for this tier means the player has not invested. The button is
        // enabled, and the timer line shows either the expiry message or the countdown.
        if (dto == null)
        {
            SetJuBaoBtnActive(true);
            //判断时间是否过期
            if (ProxyJuBaoPotModule.overdue)
            {
                //时间过期
                _timeLbl.gameObject.SetActive(false);
                _timeTipLbl.text = I18nMessagesManager.gettext("聚宝时间已过，无法聚宝");
            }
            else
            {
                _timeLbl.gameObject.SetActive(true);
                _timeTipLbl.text = I18nMessagesManager.gettext("如果没有宝物，聚宝盆将在                      后消失");
            }
            return;
        }

        // With a progress record, the countdown is hidden, the colored day count shows activityDay
        // plus one, and the button is disabled. Claimable days are marked before finished ones, so
        // a day listed in both ends up done.
        _timeLbl.gameObject.SetActive(false);
        string days = AppUtils.createColorText((dto.activityDay + 1).ToString(), "00FF00");
        _timeTipLbl.text = string.Format(I18nMessagesManager.gettext("已聚宝 {0} 天"), days);
        SetJuBaoBtnActive(false);
        foreach (var day in dto.rewards)
        {
            rebateItemDic[day].SwitchByState(RebateItem.RESULT_STATE.canBeTake);
        }
        foreach (var day in dto.finishs)
        {
            rebateItemDic[day].SwitchByState(RebateItem.RESULT_STATE.done);
        }
    }

    /// <summary>
    /// 设置聚宝按扭的状态
    /// </summary>
    /// <param name="active"></param>
    private void SetJuBaoBtnActive(bool active)
    {
        // Disabling the collider keeps clicks from reaching OnJuBaoClick, and canBuy records the
        // same state.
        UILabel _juBaoLbl = _juBaoBtn.GetComponentInChildren<UILabel>();
        BoxCollider _collider = _juBaoBtn.GetComponent<BoxCollider>();
        if (active)
        {
            canBuy = true;
            _juBaoLbl.text = I18nMessagesManager.gettext("聚宝");
            _collider.enabled = true;
        }
        else
        {
            canBuy = false;
            _juBaoLbl.text = I18nMessagesManager.gettext("已聚宝");
            _collider.enabled = false;
        }
    }
    #endregion

    #region 发送日期领取信息
    /// <summary>
    /// 发送领取消息回调
    /// </summary>
    /// <param name="item"></param>
    private void ProcessRebateMessage(RebateItem item)
    {
        // Claims one day of the current tier. On success the tip quotes the item's gold label, the
        // item is marked done at once, and the player's cornucopia data is refreshed without
        // redrawing the other items.
        ServiceRequestAction.requestServer(CornucopiaService.reward(_curInvestType, item.GetItemId()), I18nMessagesManager.gettext("领取聚宝返利"),
              (e) =>
              {
                  TipManager.AddGreenTip(I18nMessagesManager.gettext("领取到") + item._goldLbl.text);
                  item.SwitchByState(RebateItem.RESULT_STATE.done);
                  PlayerModel.Instance.UpdateCornucopia();
              }, OnRequestFail
         );
    }
    #endregion

    #region 聚宝
   /// <summary>
    /// 聚宝按钮被点击
   /// </summary>
    private void OnJuBaoClick()
    {
        // The checks run in this order: expiry, then canBuy, then the VIP flag for the tier, then
        // a confirm dialog. The gold check and server request happen only after confirmation. When
        // canBuy is false the click does nothing.
        if (!ProxyJuBaoPotModule.overdue)
        {
            if (canBuy)
            {
                //弹出确定界面
                if (!PlayerModel.Instance.GetVip().vip.cornucopia[_curInvestType - 1])
                {
                    //提示提升vip等级
                    string vipTip = I18nMessagesManager.gettext("当前的权限不足,提升VIP等级可选择更优惠的聚宝盆");
                    WindowManager.openConfirmWindowUserDefault(vipTip, I18nMessagesManager.gettext("查看特权"),
                        delegate() { ProxyVipModule.Open(-40); }
                        );
                }
                else
                {
                    string openJuBaoTip = AppUtils.toText(I18nMessagesManager.gettext("本级别聚宝，需要花费{}元宝"), _curInvestData.putGold.ToString());
                    WindowManager.openConfirmCheckBoxWindowUserDefault(I18nMessagesManager.gettext("聚宝"), openJuBaoTip, I18nMessagesManager.gettext("聚宝"),
                    delegate()
                    {
                        // With too little gold, a top-up prompt appears only when
                        // Version.IsInAppPurchase is true; otherwise nothing is shown.
                        if (AppUtils.CheckGoldPass(_curInvestData.putGold, true))
                        {
                            //发送领取信息
                            ServiceRequestAction.requestServer(CornucopiaService.cornucopia(_curInvestType), I18nMessagesManager.gettext("申请聚宝"),
                                  OnJuBao_Success, OnRequestFail
                             );
                        }
                        else
                        {
                            if (Version.IsInAppPurchase)
                            {
                                WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("元宝不足，请先充值"), I18nMessagesManager.gettext("充值"),
                                    delegate()
                                    {
                                        ProxyPayModule.Open(-40);
                                        ProxyNewBiePanel.Close();
                                    }, I18nMessagesManager.gettext("取消"), null); 
                            }
                        }
                    }, I18nMessagesManager.gettext("取消"));
                }
            }
        }
        else
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("聚宝时间已过，无法聚宝"));
        }
    }

    private void OnJuBao_Success(cn.gecko.broadcast.GeneralResponse generalResponse)
    {
        TipManager.AddGreenTip(I18nMessagesManager.gettext("聚宝成功,记得来收获奖励哦"));
        // UpdateRebateBtnState is passed as the callback to UpdateCornucopia, so the button and
        // item states are rebuilt from the refreshed progress.
        PlayerModel.Instance.UpdateCornucopia(() => UpdateRebateBtnState());
    }

    #endregion

    /// <summary>
    /// Shared failure handler for both the invest and claim requests; it shows the server's message
    /// as a red tip.
    /// </summary>
    private void OnRequestFail(cn.gecko.broadcast.ErrorResponse e)
    {
        TipManager.AddRedTip(e.message);
    }

    private void OnHelpClick()
    {
        AppUtils.ShowHelpWindow(20, 0);
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    private void OnClose()
    {
        ProxyJuBaoPotModule.Close();
    }
}
