/*
 * Drives a pet summoning screen with two single draws (normal and advanced) and a ten-pet draw.
 * Enter asks PetDrawExUIInfoModel for the player's draw state; when it arrives, OnEnterSuccess
 * stores it, fills the cost and free-draw labels, subscribes to wealth and bag events and starts a
 * one-second countdown timer. Server notifies passed to ExcuteDto and the draw responses all write
 * into that same stored dto. Each draw button runs a chain of checks before its handle method
 * sends the request, and _isLiangYiMenRun blocks further draws until an effect callback or an
 * error clears it. OnPay and OnClose undo the timer, listener and event subscriptions.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.pet;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.player.data;
using cn.gecko.player.data;
using cn.gecko.broadcast;

/// <summary>
/// Implements IDtoListenerExcute so the MultipleNotifyListener built in startNotifyListener can
/// hand its notifies to ExcuteDto.
/// </summary>
public class PetDrawEx2Controller : MonoBehaviour , IDtoListenerExcute
{
    /// <summary>
    /// Each item ID is looked up in the GeneralItem table for its name and in the bag for its
    /// count; holding at least one lets the matching single draw skip the gold check and
    /// confirmation.
    /// </summary>
    private const int NormalItem = 21064; //普通召唤符数据ID
    private const int AdvanceItem = 21065; //高级召唤符数据ID

    public UIPanel PetDrawPanel;
    public SupperDrawEffectController supperDrawEffectController;

    public UILabel superCostlbl; //十连抽消耗元宝数量
    public UILabel superCostTips; //十连抽提示

    public GameObject Lv1Btn; //普通召唤按钮
    public UILabel Lv1Costlbl; //召唤消耗
    public UILabel lv1Countlbl; //召唤信息， 免费时长或免费次数

    public GameObject Lv2Btn; //高级召唤按钮
    public UILabel Lv2Costlbl; //召唤消耗
    public UILabel lv2Countlbl; //召唤信息， 免费时长或免费次数

    public UILabel goldlbl; //充值界面的元宝数量
    public UILabel paylbl;
    public UILabel normalItemLabel; //普通召唤符label
    public UILabel advanceItemLabel; //高级召唤符label

    /// <summary>
    /// Loaded once in Awake and used only by setDrawGroup to create new cells.
    /// </summary>
    private GameObject mPetCellPrefab; //宠物cell的预制件

    /// <summary>
    /// Null until OnEnterSuccess stores it, then shared by ExcuteDto, the draw callbacks and
    /// onTimer. Cooldowns drop by one per one-second tick in onTimer, and BeginSetupTime receives
    /// them multiplied by 1000.
    /// </summary>
    private PlayerPetDrawDto _playerPetDrawDto;

    private MultipleNotifyListener _listener;

    private MonoTimer _timer;

    /// <summary>
    /// Set in OnEnterSuccess from PetCallPlatform entries 1, 2 and 3; each param is shown as the
    /// cost and passed to CheckGoldPass as the gold required.
    /// </summary>
    private PetCallPlatform normal;
    private PetCallPlatform advance;
    private PetCallPlatform super;

    // 节流阀: 每次两仪门抽取都需延时, 之间不能点击抽取按钮
    private bool _isLiangYiMenRun = false;

    /// <summary>
    /// First PetItem of the last single-draw response; cleared before each single request so
    /// handleDraw never shows a pet from an earlier draw.
    /// </summary>
    private PetItem _resultDto;

    /// <summary>
    /// Static, so the "don't remind me" choice lasts across screen instances for the rest of the
    /// session. It starts true, which means currency draws ask for confirmation until
    /// IsShowLockTip sets it to false.
    /// </summary>
    static bool isShowLockTip = true;

    void Awake()
    {
        mPetCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/PetDrawModule/PetDrawPetCellPrefab") as GameObject;
        paylbl.text = I18nMessagesManager.gettext("充值");
    }

    private void startNotifyListener()
    {
        // The null check stops a repeated Enter from registering a second listener.
        if (_listener == null)
        {
            _listener = new MultipleNotifyListener();
            _listener.AddNotify(typeof(PetDrawUpdateNotify));
            _listener.AddNotify(typeof(PlayerPetDrawUpdateNotify));
            _listener.Start(this);
        }
    }

    private void stopNotifyListener()
    {
        if (_listener != null)
        {
            _listener.Stop();
            // Cleared so a later Enter can build and start a fresh listener.
            _listener = null;
        }
    }

    /// <summary>
    /// Either replaces petDrawInfo or copies the four free-draw fields and redraws both labels.
    /// Label rule: remaining free times win, otherwise a running cooldown is shown as time,
    /// otherwise the label is emptied. Example: normalRemainFreeTimes 0 and normalFreeCd 90 give
    /// the free-draw prefix plus DateUtil.getTimeString(90).
    /// </summary>
    public void ExcuteDto(object notify)
    {
        if (notify is PetDrawUpdateNotify)
        {
            // Like the branch below, a PetDrawUpdateNotify that arrives before OnEnterSuccess
            // has stored the dto is ignored.
            if (_playerPetDrawDto == null)
            {
                return;
            }
            _playerPetDrawDto.petDrawInfo = (notify as PetDrawUpdateNotify).petDrawDto;
            return;
        }
        else if (notify is PlayerPetDrawUpdateNotify)
        {
            PlayerPetDrawUpdateNotify updateNotify = notify as PlayerPetDrawUpdateNotify;
            // Notifies that arrive between Enter and OnEnterSuccess are dropped, because the
            // listener is started before the dto exists.
            if (_playerPetDrawDto == null)
            {
                return;
            }
            _playerPetDrawDto.normalRemainFreeTimes = updateNotify.normalRemainFreeTimes;
            _playerPetDrawDto.normalFreeCd = updateNotify.normalFreeCd;
            _playerPetDrawDto.advanceRemainFreeTimes = updateNotify.advanceRemainFreeTimes;
            _playerPetDrawDto.advanceFreeCd = updateNotify.advanceFreeCd;
            // Unlike OnEnterSuccess and handleNormal, this path does not call BeginSetupTime when
            // only a cooldown is left.
            if (_playerPetDrawDto.normalRemainFreeTimes > 0 || _playerPetDrawDto.normalFreeCd > 0)
            {
                if (_playerPetDrawDto.normalRemainFreeTimes > 0)
                {
                    lv1Countlbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("剩余免费次数:"), "549686") + _playerPetDrawDto.normalRemainFreeTimes.ToString();
                }
                else
                {
                    lv1Countlbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("免费抽取:"), "549686") + DateUtil.getTimeString(_playerPetDrawDto.normalFreeCd);
                }
            }
            else
            {
                lv1Countlbl.text = string.Empty;
            }

            if (_playerPetDrawDto.advanceRemainFreeTimes > 0 || _playerPetDrawDto.advanceFreeCd > 0)
            {
                if (_playerPetDrawDto.advanceRemainFreeTimes > 0)
                {
                    lv2Countlbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("剩余免费次数:"), "549686") + _playerPetDrawDto.advanceRemainFreeTimes.ToString();
                }
                else
                {
                    lv2Countlbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("免费抽取:"), "549686") + DateUtil.getTimeString(_playerPetDrawDto.advanceFreeCd);
                }
            }
            else
            {
                lv2Countlbl.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// The request is asynchronous, so the listener is running before the dto arrives.
    /// </summary>
    public void Enter()
    {
        PetDrawExUIInfoModel.Instance.SendRequestToService(false, CallBackEnterSuccess);
        startNotifyListener();
    }

    void CallBackEnterSuccess(PlayerPetDrawDto dto)
    {
        OnEnterSuccess(dto);
    }

    /// <summary>
    /// The only place that subscribes to the wealth and bag events and starts the timer; those
    /// subscriptions are removed only in OnPay and OnClose.
    /// </summary>
    private void OnEnterSuccess(PlayerPetDrawDto dto)
    {
        _playerPetDrawDto = dto;
        super = DataCache.getDtoByCls<PetCallPlatform>(3);
        // The ten-draw cost is the param of PetCallPlatform entry 3, followed by the localized
        // ten-draw text.
        superCostlbl.text = super.param + I18nMessagesManager.gettext("  十连抽");
        superCostTips.text = I18nMessagesManager.gettext("必定获得[bc7bff]紫色神灵x1[-]");
        normal = DataCache.getDtoByCls<PetCallPlatform>(1);
        Lv1Costlbl.text = normal.param.ToString();
        if (_playerPetDrawDto.normalRemainFreeTimes > 0 || _playerPetDrawDto.normalFreeCd > 0)
        {
            if (_playerPetDrawDto.normalRemainFreeTimes > 0)
            {
                lv1Countlbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("剩余免费次数:"), "549686") + _playerPetDrawDto.normalRemainFreeTimes.ToString();
            }
            else
            {
                lv1Countlbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("免费抽取:"), "549686") + DateUtil.getTimeString(_playerPetDrawDto.normalFreeCd);
                // Only the normal cooldown is handed to BeginSetupTime, converted from seconds to
                // milliseconds.
                PetDrawExUIInfoModel.Instance.BeginSetupTime(_playerPetDrawDto.normalFreeCd * 1000);
            }
        }
        else
        {
            lv1Countlbl.text = string.Empty;
        }
        advance = DataCache.getDtoByCls<PetCallPlatform>(2);
        Lv2Costlbl.text = advance.param.ToString();
        if (_playerPetDrawDto.advanceRemainFreeTimes > 0 || _playerPetDrawDto.advanceFreeCd > 0)
        {
            if (_playerPetDrawDto.advanceRemainFreeTimes > 0)
            {
                lv2Countlbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("剩余免费次数:"), "549686") + _playerPetDrawDto.advanceRemainFreeTimes.ToString();
            }
            else
            {
                lv2Countlbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("免费抽取:"), "549686") + DateUtil.getTimeString(_playerPetDrawDto.advanceFreeCd);
            }
        }
        else
        {
            lv2Countlbl.text = string.Empty;
        }
        // Gold and item labels are filled once here and afterwards only when wealth or bag events
        // fire.
        handleGoldlbl();

        PlayerModel.Instance.OnWealthChanged += OnWealthChanged;
        PacketModel.Instance.OnPacketItemUpDate += OnPacketItemUpDate;

        startTimer();
    }

    void OnWealthChanged(WealthNotify notify)
    {
        handleGoldlbl();
    }

    void OnPacketItemUpDate()
    {
        handleGoldlbl();
    }

    /// <summary>
    /// Shows current gold, then each summon item as "name count"; a zero count is colored with
    /// createColorText, and an item missing from the table gets fallback text naming its ID.
    /// Example: three normal items give the item name followed by 3.
    /// </summary>
    private void handleGoldlbl()
    {
        goldlbl.text = PlayerModel.Instance.GetWealth().gold.ToString();

        XYItem item = DataCache.getDtoByCls<GeneralItem>(NormalItem) as XYItem;
        // Reused for both items, so each branch reads its own count before using it.
        int itemCount = 0;
        if (item != null)
        {
            itemCount = PacketModel.Instance.getPropNumByID(NormalItem);
            string itemNumLabel = itemCount.ToString();
            if (itemCount == 0)
            {
                itemNumLabel = AppUtils.createColorText(itemNumLabel, "f23939");
            }
            normalItemLabel.text = AppUtils.toText("{} {}", item.name, itemNumLabel);
        }
        else
        {
            normalItemLabel.text = "     无物品[21064]数据";
        }
        item = DataCache.getDtoByCls<GeneralItem>(AdvanceItem) as XYItem;
        if (item != null)
        {
            itemCount = PacketModel.Instance.getPropNumByID(AdvanceItem);
            string itemNumLabel = itemCount.ToString();
            if (itemCount == 0)
            {
                itemNumLabel = AppUtils.createColorText(itemNumLabel, "f23939");
            }
            advanceItemLabel.text = AppUtils.toText("{} {}", item.name, itemNumLabel);
        }
        else
        {
            advanceItemLabel.text = "无物品[21065]数据";
        }
    }

    /// <summary>
    /// The null check keeps a single timer; it fires onTimer every 1.0 second until stopTimer.
    /// </summary>
    private void startTimer()
    {
        if (_timer == null)
        {
            _timer = TimerManager.GetTimer("PetDrawController");
            _timer.Setup2Time(1.0f, onTimer);
            _timer.Play();
        }
    }

    private void stopTimer()
    {
        // Stops, detaches onTimer and returns the timer to TimerManager before nulling it, so
        // startTimer can create a new one.
        if (_timer != null)
        {
            _timer.Stop();
            _timer.RemoveHandler(onTimer);
            TimerManager.RemoveTimer(_timer);
            _timer = null;
        }
    }

    /// <summary>
    /// Each tick takes one second off both cooldowns and petDrawInfo.remainTime, clamping each at
    /// 0, and redraws both labels by the same rule as ExcuteDto. Example: normalFreeCd 1 with no
    /// free times left becomes 0, and the label is emptied.
    /// </summary>
    public void onTimer()
    {
        _playerPetDrawDto.normalFreeCd--;
        if (_playerPetDrawDto.normalFreeCd < 0)
        {
            _playerPetDrawDto.normalFreeCd = 0;
        }

        _playerPetDrawDto.advanceFreeCd--;
        if (_playerPetDrawDto.advanceFreeCd < 0)
        {
            _playerPetDrawDto.advanceFreeCd = 0;
        }
        if (_playerPetDrawDto.normalRemainFreeTimes > 0 || _playerPetDrawDto.normalFreeCd > 0)
        {
            if (_playerPetDrawDto.normalRemainFreeTimes > 0)
            {
                lv1Countlbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("剩余免费次数:"), "549686") + _playerPetDrawDto.normalRemainFreeTimes.ToString();
            }
            else
            {
                lv1Countlbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("免费抽取:"), "549686") + DateUtil.getTimeString(_playerPetDrawDto.normalFreeCd);
            }
        }
        else
        {
            lv1Countlbl.text = string.Empty;
        }

        if (_playerPetDrawDto.advanceRemainFreeTimes > 0 || _playerPetDrawDto.advanceFreeCd > 0)
        {
            if (_playerPetDrawDto.advanceRemainFreeTimes > 0)
            {
                lv2Countlbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("剩余免费次数:"), "549686") + _playerPetDrawDto.advanceRemainFreeTimes.ToString();
            }
            else
            {
                lv2Countlbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("免费抽取:"), "549686") + DateUtil.getTimeString(_playerPetDrawDto.advanceFreeCd);
            }
        }
        else
        {
            lv2Countlbl.text = string.Empty;
        }

        _playerPetDrawDto.petDrawInfo.remainTime--;
        if (_playerPetDrawDto.petDrawInfo.remainTime < 0)
        {
            _playerPetDrawDto.petDrawInfo.remainTime = 0;
        }
    }

    /// <summary>
    /// Reuses existing cells for the first prizes, adds new cells for the extra ones and clears the
    /// leftovers instead of destroying them. Example: 3 cells and 5 prizes create 2 cells; 5 cells
    /// and 3 prizes clear the last 2. The grid is repositioned after.
    /// </summary>
    private void setDrawGroup(List<PetPrizeDto> prizesList, UIGrid group, List<PetDrawPetCell> cellList)
    {
        if(mPetCellPrefab == null)
        {
            Debug.Log("prefab == null");
            return;
        }
        int j = 0;
        for (j = 0; j < prizesList.Count; j++)
        {
            if (j < cellList.Count)
            {
                cellList[j].setData(prizesList[j]);
            }
            else
            {
                GameObject go = Utility.AddChild(group.gameObject, mPetCellPrefab);
                PetDrawPetCell cell = go.GetComponent<PetDrawPetCell>();
                cell.setData(prizesList[j]);
                cellList.Add(cell);
            }
        }
        if (j < cellList.Count)
        {
            for (; j < cellList.Count; j++)
            {
                cellList[j].clear();
            }
        }
        group.Reposition();
    }

    /// <summary>
    /// Checks run in order: a draw in progress, a full pet cage, then the free-draw or item path,
    /// and only then gold and confirmation.
    /// </summary>
    private void OnNormalBtn()
    {
        if (_isLiangYiMenRun)
        {
            return;
        }

        if (PetCageModel.Instance.isFull())
        {
            ProxyShopModule.OpenExpandPetCage(1);
            _isLiangYiMenRun = false;
            return;
        }

        int itemCount = PacketModel.Instance.getPropNumByID(NormalItem);
        // Gold is charged only when both free times and normal items are zero; free times 0 with 2
        // items goes straight to handleNormal.
        if (_playerPetDrawDto.normalRemainFreeTimes == 0 && itemCount == 0)
        {
            // When gold falls short, a recharge prompt appears only when Version.IsInAppPurchase
            // is set; its button goes to OnPay.
            if (!AppUtils.CheckGoldPass(normal.param, true))
            {
                if (Version.IsInAppPurchase)
                {
                    WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("提示"),
                        I18nMessagesManager.gettext("您的元宝不足，是否立即充值？"),
                        I18nMessagesManager.gettext("充值"),
                        () =>
                        {
                            OnPay();
                        }, null);
                }
                return;
            }
            // While isShowLockTip is true, the confirm dialog carries a "don't remind" checkbox
            // whose state is passed to IsShowLockTip.
            if (isShowLockTip)
            {
                // Here the confirmation is also gated on Version.IsInAppPurchase, unlike
                // OnAdvanceBtn and OnSuper.
                if (Version.IsInAppPurchase)
                {
                    WindowManager.openConfirmCheckBoxWindowUserDefault(AppUtils.toText(I18nMessagesManager.gettext("本次召唤需要消耗{}元宝，是否确定？"), normal.param.ToString()),
                        I18nMessagesManager.gettext("确认"),
                        new WindowManager.CallBackOkHandler(() =>
                            {
                                handleNormal();
                            }),
                        I18nMessagesManager.gettext("取消"),
                        null,
                        I18nMessagesManager.gettext("不再提示"),
                        IsShowLockTip);
                }
            }
            else
            {
                handleNormal();
            }
        }
        else
        {
            handleNormal();
        }
    }

    /// <summary>
    /// Sets the throttle before the request so clicks during the request and effect are ignored. On
    /// success it copies the normal free fields from the response, redraws the label and plays the
    /// click effect on Lv1Btn. On error it shows the message and clears the throttle.
    /// </summary>
    void handleNormal()
    {
        _isLiangYiMenRun = true;
        _resultDto = null;
        ServiceRequestAction.requestServer(PetDrawService.call(1), I18nMessagesManager.gettext("开启中.."), delegate (GeneralResponse e)
        {
            PetCallResultDto resultDto = e as PetCallResultDto;
            if (resultDto.petItems != null && resultDto.petItems.Count > 0)
            {
                _resultDto = resultDto.petItems[0];
            }
            _playerPetDrawDto.normalRemainFreeTimes = resultDto.remainFreeTimes;
            _playerPetDrawDto.normalFreeCd = resultDto.freeTimesCd;
            if (_playerPetDrawDto.normalRemainFreeTimes > 0 || _playerPetDrawDto.normalFreeCd > 0)
            {
                if (_playerPetDrawDto.normalRemainFreeTimes > 0)
                {
                    lv1Countlbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("剩余免费次数:"), "549686") + _playerPetDrawDto.normalRemainFreeTimes.ToString();
                }
                else
                {
                    lv1Countlbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("免费抽取:"), "549686") + DateUtil.getTimeString(_playerPetDrawDto.normalFreeCd);
                    // Same millisecond cooldown hand-off as in OnEnterSuccess.
                    PetDrawExUIInfoModel.Instance.BeginSetupTime(_playerPetDrawDto.normalFreeCd * 1000);
                }
            }
            else
            {
                lv1Countlbl.text = string.Empty;
            }

            string strEffectName = "Common/Eff_game/Eff_game_LiangYiMenClick_01";
            // handleDraw runs when this effect calls back and reads _resultDto, which was set at
            // the start of this callback.
            ProxyPlayEffectModule.PlayEff(strEffectName, handleDraw, Lv1Btn, false, 1f, 1.0f);
        },
        delegate (ErrorResponse e)
        {
            TipManager.AddRedTip(e.message);
            _isLiangYiMenRun = false;
        });
    }

    /// <summary>
    /// Same check chain as OnNormalBtn, using the advanced item, advanced free times and
    /// advance.param as the gold cost.
    /// </summary>
    private void OnAdvanceBtn()
    {
        if (_isLiangYiMenRun)
        {
            return;
        }

        if (PetCageModel.Instance.isFull())
        {
            ProxyShopModule.OpenExpandPetCage(1);
            _isLiangYiMenRun = false;
            return;
        }

        int itemCount = PacketModel.Instance.getPropNumByID(AdvanceItem);
        if (_playerPetDrawDto.advanceRemainFreeTimes == 0 && itemCount == 0)
        {
            if (!AppUtils.CheckGoldPass(advance.param, true))
            {
                if (Version.IsInAppPurchase)
                {
                    WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("提示"),
                        I18nMessagesManager.gettext("您的元宝不足，是否立即充值？"),
                        I18nMessagesManager.gettext("充值"),
                        () =>
                        {
                            OnPay();
                        }, null);
                }
                return;
            }
            if (isShowLockTip)
            {
                WindowManager.openConfirmCheckBoxWindowUserDefault(AppUtils.toText(I18nMessagesManager.gettext("本次召唤需要消耗{}元宝，是否确定？"), advance.param.ToString()),
                                                                     I18nMessagesManager.gettext("确认"),
                                                                     new WindowManager.CallBackOkHandler(() =>
                        {
                            handleAdvance();
                        }),
                                                                     I18nMessagesManager.gettext("取消"), null, I18nMessagesManager.gettext("不再提示"),
                                                                     IsShowLockTip);
            }
            else
            {
                handleAdvance();
            }
        }
        else
        {
            handleAdvance();
        }
    }

    /// <summary>
    /// Mirrors handleNormal for PetDrawService.call(2), but it does not call BeginSetupTime and
    /// plays its effect on Lv2Btn.
    /// </summary>
    void handleAdvance()
    {
        _isLiangYiMenRun = true;
        _resultDto = null;
        ServiceRequestAction.requestServer(PetDrawService.call(2), I18nMessagesManager.gettext("开启中.."), delegate (GeneralResponse e)
        {
            PetCallResultDto resultDto = e as PetCallResultDto;
            if (resultDto.petItems != null && resultDto.petItems.Count > 0)
            {
                _resultDto = resultDto.petItems[0];
            }
            _playerPetDrawDto.advanceRemainFreeTimes = resultDto.remainFreeTimes;
            _playerPetDrawDto.advanceFreeCd = resultDto.freeTimesCd;
            if (_playerPetDrawDto.advanceRemainFreeTimes > 0 || _playerPetDrawDto.advanceFreeCd > 0)
            {
                if (_playerPetDrawDto.advanceRemainFreeTimes > 0)
                {
                    lv2Countlbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("剩余免费次数:"), "549686") + _playerPetDrawDto.advanceRemainFreeTimes.ToString();
                }
                else
                {
                    lv2Countlbl.text = AppUtils.createColorText(I18nMessagesManager.gettext("免费抽取:"), "549686") + DateUtil.getTimeString(_playerPetDrawDto.advanceFreeCd);
                }
            }
            else
            {
                lv2Countlbl.text = string.Empty;
            }

            string strEffectName = "Common/Eff_game/Eff_game_LiangYiMenClick_02";
            ProxyPlayEffectModule.PlayEff(strEffectName, handleDraw, Lv2Btn, false, 1f, 1.0f);
        },
        delegate (ErrorResponse e)
        {
            TipManager.AddRedTip(e.message);
            _isLiangYiMenRun = false;
        });
    }

    /// <summary>
    /// The ten draw has no free or item path, so it always goes through the gold check and
    /// confirmation.
    /// </summary>
    private void OnSuper()
    {
        if (_isLiangYiMenRun)
        {
            return;
        }
        // Needs ten free cage slots. Example: capacity 50 with 45 pets gives 55 > 50, so add_space
        // = 10 - (50 - 45) = 5 is offered as the expansion.
        if (PetCageModel.Instance.GetPetsCount() + 10 > PetCageModel.Instance.getCapability())
        {
            int add_space = 10 - (PetCageModel.Instance.getCapability() - PetCageModel.Instance.GetPetsCount());
            ProxyShopModule.OpenExpandPetCage(add_space, AppUtils.toText(I18nMessagesManager.gettext("妖笼空间不足,建议您扩充{}个空间"), add_space.ToString()));
            _isLiangYiMenRun = false;
            return;
        }
        if (!AppUtils.CheckGoldPass(super.param, true))
        {
            if (Version.IsInAppPurchase)
            {
                WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("提示"),
                    I18nMessagesManager.gettext("您的元宝不足，是否立即充值？"),
                    I18nMessagesManager.gettext("充值"),
                    () =>
                    {
                        OnPay();
                    }, null);
            }
            return;
        }
        if (isShowLockTip)
        {
            WindowManager.openConfirmCheckBoxWindowUserDefault(AppUtils.toText(I18nMessagesManager.gettext("本次召唤需要消耗{}元宝，是否确定？"), super.param.ToString()),
                                                                 I18nMessagesManager.gettext("确认"),
                                                                 new WindowManager.CallBackOkHandler(() =>
                    {
                        handleSuper();
                    }),
                                                                 I18nMessagesManager.gettext("取消"), null, I18nMessagesManager.gettext("不再提示"),
                                                                 IsShowLockTip);
        }
        else
        {
            handleSuper();
        }
    }

    /// <summary>
    /// Does not touch _resultDto; the result goes through playSupperDrawResult instead of
    /// handleDraw.
    /// </summary>
    void handleSuper()
    {
        _isLiangYiMenRun = true;
        ServiceRequestAction.requestServer(PetDrawService.call(3), I18nMessagesManager.gettext("开启中.."), delegate (GeneralResponse e)
        {
            PetCallResultDto resultDto = e as PetCallResultDto;
            if (resultDto == null)
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("数据错误: PetCallResultDto == null"));
                return;
            }
            List<PetItem> petItems = resultDto.petItems;
            // Keeps only items with a positive count and a non-null pet. When the response has no
            // items, the plain effect plays and OnEffectDestroy clears the throttle.
            if (petItems != null && petItems.Count > 0)
            {
                List<Pet> pets = new List<Pet>();
                for (int i = 0; i < petItems.Count; i++)
                {
                    PetItem pi = petItems[i];
                    if (pi != null && pi.petCount > 0 && pi.pet != null)
                    {
                        pets.Add(pi.pet);
                    }
                }
                playSupperDrawResult(pets);
            }
            else
            {
                string strEffectName = "Common/Eff_game/Eff_game_LiangYiMen";
                ProxyPlayEffectModule.PlayEff(strEffectName, OnEffectDestroy, true);
            }
        },
        delegate (ErrorResponse e)
        {
            TipManager.AddRedTip(e.message);
            _isLiangYiMenRun = false;
        });
    }

    /// <summary>
    /// A valid pet opens the LiangYiMen pet display, otherwise the plain effect plays; in both
    /// cases OnEffectDestroy clears the throttle when done.
    /// </summary>
    void handleDraw()
    {
        PetItem dto = _resultDto;
        if (dto != null && dto.petCount > 0 && dto.pet != null)
        {
            ProxyPetGetModule.OpenLiangYiMen(dto.pet, OnEffectDestroy);
        }
        else
        {
            string strEffectName = "Common/Eff_game/Eff_game_LiangYiMen";
            ProxyPlayEffectModule.PlayEff(strEffectName, OnEffectDestroy, true);
        }
    }

    void OnEffectDestroy()
    {
        _isLiangYiMenRun = false;
    }

    /// <summary>
    /// Hides the draw panel while SupperDrawEffectController plays the pets. If filtering left no
    /// pets, no effect callback will come, so the throttle is cleared right away.
    /// </summary>
    private void playSupperDrawResult(List<Pet> pets)
    {
        if (pets != null && pets.Count > 0)
        {
            //关闭界面
            NGUITools.SetActiveSelf(PetDrawPanel.gameObject, false);
            //调出特效
            NGUITools.SetActiveSelf(supperDrawEffectController.gameObject, true);
            supperDrawEffectController.Play(pets, OnSupperEffectDestroy);
        }
        else
        {
            _isLiangYiMenRun = false;
        }
    }

    /// <summary>
    /// Reverses the panel swap from playSupperDrawResult and allows draws again.
    /// </summary>
    void OnSupperEffectDestroy()
    {
		NGUITools.SetActiveSelf (PetDrawPanel.gameObject, true);
		NGUITools.SetActiveSelf (supperDrawEffectController.gameObject, false);
        _isLiangYiMenRun = false;
    }

    /// <summary>
    /// A ticked box (b true) sets the static flag to false, so later gold draws this session skip
    /// the dialog and go straight to the handle methods.
    /// </summary>
    private void IsShowLockTip(bool b)
    {
        isShowLockTip = !b;
    }

    private void OnShowHelp()
    {
        // Arguments are passed to AppUtils.ShowHelpWindow as they stand.
        AppUtils.ShowHelpWindow(5, 0);
    }

    /// <summary>
    /// Tears down like OnClose (exit request, timer, listener, event handlers) but closes through
    /// CloseWhenPay and then opens the pay module.
    /// </summary>
    private void OnPay()
    {		
		ServiceRequestAction.requestServer(PetDrawService.exit(), string.Empty);

		stopTimer();
		stopNotifyListener();

		ProxyPetDrawModule.CloseWhenPay();

        PlayerModel.Instance.OnWealthChanged -= OnWealthChanged;
        PacketModel.Instance.OnPacketItemUpDate -= OnPacketItemUpDate;
 
        ProxyPayModule.Open(-10);
    }

    /// <summary>
    /// The exit request, timer and listener stop and event removal undo what Enter and
    /// OnEnterSuccess set up; ProxyPetDrawModule.Close runs after the event handlers are removed.
    /// </summary>
    private void OnClose()
	{
		ServiceRequestAction.requestServer(PetDrawService.exit(), string.Empty);

		stopTimer();
		stopNotifyListener();

        PlayerModel.Instance.OnWealthChanged -= OnWealthChanged;
        PacketModel.Instance.OnPacketItemUpDate -= OnPacketItemUpDate;

        ProxyPetDrawModule.Close();
    }
}
