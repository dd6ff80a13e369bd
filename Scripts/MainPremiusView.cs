/*
 * Runs a timed reward-draw panel shown after a battle. MainPremiusView receives a DrawAction
 * through SetData, fills up to five PremiusItem slots with its items, and starts a 60-second
 * cooldown that closes the panel when it expires. Before beginning, the player may pay to refresh
 * the item set. Pressing begin sends every slot to a shared center point, where it flips to a
 * hidden face and returns to its place. Clicking a slot then charges the price of the current
 * pick, asks the server to receive a draw and reveals the returned item. The view and its slots
 * share hadExtractCount, which selects each price and which every successful reveal advances.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.game;
using com.obrevel.xy.modules.game.data;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;

using System;
using System.Collections.Generic;

using UnityEngine;

public class MainPremiusView : MonoBehaviour
{
    /// <summary>
    /// Slots are filled by index from drawAction.items; slots past the end of that list keep
    /// whatever they showed before.
    /// </summary>
    public PremiusItem[] premiumsArray = new PremiusItem[5];
    private const string coolDownStr = "premiusView";
    /// <summary>
    /// Cooldown length in milliseconds, the same unit UpdateTime receives. It is passed to the
    /// cooldown on setup, on every refresh and again when begin is pressed.
    /// </summary>
    private long time = 60000;
    public UILabel timeLbl;
    public UILabel needGold;
    public UIButton refreshBtn;
    public UIButton beginBtn;
    public UILabel refreshLbl;
    /// <summary>
    /// 获取的宝物
    /// </summary>
    public int hadExtractCount = 1;


    private DrawAction drawAction;
    /// <summary>
    /// 战斗videoId
    /// </summary>
    public string gameVideoId;

    /// <summary>
    /// Writes the hint only if SetData has already supplied a draw action; otherwise the label is
    /// left unchanged.
    /// </summary>
    void Start()
    {
        if (drawAction != null)
        {
            if (drawAction.refreshable)
            {
                needGold.text = I18nMessagesManager.gettext("刷新奖励或开始领奖");
            }
            else
            {
                needGold.text = I18nMessagesManager.gettext("请先点击开始领奖");
            }
        }
    }

    public delegate void CallBackDestroyBattleScene();
    private CallBackDestroyBattleScene _CallBackDestroyBattleScene;
    /// <summary>
    /// Entry point after instantiation. It hides the hang-up anchor and chat and raises the
    /// premium-state flag, all of which OnDestroy restores. Fields must be stored before the
    /// cooldown and slots are set up, because their callbacks read drawAction and gameVideoId.
    /// </summary>
    public void SetData(DrawAction _drawAction, CallBackDestroyBattleScene _backDestroyBattle,string _gameVideoId)
    {
        UIManager.Instance.ShowOrHideAutoHangUpAnchor(false);
        UIManager.Instance.HideChatView();
        ProxyMainPremiusView.IsInPremiumState = true;
        gameVideoId = _gameVideoId;
        drawAction = _drawAction;
        _CallBackDestroyBattleScene = _backDestroyBattle;
        CoolDownManager.Instance.SetupCoolDown(coolDownStr, time, UpdateTime, WhenTimesUp);
        SetPremiusItemData();
        CheckDrawAction();
    }
    private void SetPremiusItemData()
    {
        for (int i = 0; i < premiumsArray.Length; i++)
        {
            if (i < drawAction.items.Count)
            {
                premiumsArray[i].SetMainPremium(this, drawAction.items[i]);

            }
        }
    }
    private void CheckDrawAction()
    {
        // The refresh button is shown only when the draw is refreshable, and its label then shows
        // refreshFee in front of the localized suffix.
        if (refreshBtn == null) return;
        if (drawAction == null) return;
        refreshBtn.gameObject.SetActive(drawAction.refreshable);
        if (!drawAction.refreshable) return;
        if (refreshLbl == null) return;
        refreshLbl.text = drawAction.refreshFee + I18nMessagesManager.gettext("元宝刷新");

    }
    private void UpdateTime(long _timeCount)
    {
        // Only the Seconds component is displayed; for example, 45000 ms becomes 45.
        TimeSpan cd = TimeSpan.FromMilliseconds(_timeCount);
        timeLbl.text = "[2aff00]" + cd.Seconds + I18nMessagesManager.gettext("[-]s后自动关闭界面");
    }
    private void WhenTimesUp()
    {
        ClosePremiusView();
    }
    /// <summary>
    /// Shared teardown on timeout: it closes both proxies, despawns every slot's hidden-face effect
    /// and closes any confirm window this panel opened. It resets that window id to -1 so no stale
    /// id is closed later, then lets the battle scene destroy itself through the callback.
    /// </summary>
    private void ClosePremiusView()
    {
        ProxyMainPremiusView.Close();
        ProxyMainModule.Close();
        DespanAllItemEffectObj();
        WindowManager.CloseViewByWindowHandleID(ProxyMainPremiusView.premiumsWindowId);
        ProxyMainPremiusView.premiumsWindowId = -1;
        if (_CallBackDestroyBattleScene != null)
        {
            _CallBackDestroyBattleScene();
        }
    }
    /// <summary>
    /// Cancels the cooldown first so UpdateTime cannot touch destroyed labels. It then restores the
    /// UI that SetData hid, but the hang-up anchor is only shown again when the scene type is not
    /// 7.
    /// </summary>
    void OnDestroy()
    {
        CoolDownManager.Instance.CancelCoolDown(coolDownStr);
        JudgeNeedToGetServer();
        ProxyMainPremiusView.IsInPremiumState = false;
        if (WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.sceneType != 7)
        {
            UIManager.Instance.ShowOrHideAutoHangUpAnchor(true);
        }
        UIManager.Instance.ShowChatView();
    }
    /// <summary>
    /// 处理当动画执行在一半的时候切场景 发送一次服务器协议
    /// </summary>
    private void JudgeNeedToGetServer()
    {
        // With a full bag, no request is sent and only a tip is shown.
        if (PacketModel.Instance.IsFull())
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("背包已满"));
            return;
        }
        // A value of 1 means no reveal finished, so the first slot sends a receive request whose
        // success callback does nothing.
        if (hadExtractCount == 1)
        {
            premiumsArray[0].RequestServerWithoutAfter();
        }
    }
    /// <summary>
    /// 设置下次开礼需要多少钱
    /// </summary>
    public void SetNeedGold()
    {
        if (drawAction == null) return;
        // The two labels sit at different heights: y 4.5 for the single-line free or finished
        // messages, and y 27 for the two-line price text.
        if (GetEachGoodUnitPrice() == 0)
        {
            // A zero price on the first pick means the first item is free; a zero price later is
            // shown as everything being finished.
            if (hadExtractCount == 1)
            {
                needGold.transform.localPosition = new Vector3(needGold.transform.localPosition.x, 4.5f, needGold.transform.localPosition.z);
                needGold.text = I18nMessagesManager.gettext("点击图标获取一件宝物");
            }
            else
            {
                needGold.transform.localPosition = new Vector3(needGold.transform.localPosition.x, 4.5f, needGold.transform.localPosition.z);
                needGold.text = I18nMessagesManager.gettext("本次全部完成");
            }
        }
        else
        {
            needGold.transform.localPosition = new Vector3(needGold.transform.localPosition.x, 27, needGold.transform.localPosition.z);
            needGold.text = "[2aff00]" + GetEachGoodUnitPrice() + I18nMessagesManager.gettext("元宝[-]\n额外获取一件宝物");
        }
    }
    /// <summary>
    /// 获得下一件要花费多少钱
    /// </summary>
    /// <returns></returns>
    public int GetEachGoodUnitPrice()
    {
        // Returns 0 when there is no fall group or when hadExtractCount is past the end of
        // drawPrices. For example, with prices [0, 20, 50] and hadExtractCount 2, the result is
        // 20; with hadExtractCount 4, the result is 0. PremiusItem treats 0 as a free pick.
        int price = 0;
        FallGroup _FallGroup = drawAction.fallGroup;
        if (_FallGroup == null) return price;
        for (int i = 0, length = _FallGroup.drawPrices.Count; i < length; i++)
        {
            if (i + 1 == hadExtractCount)
            {
                price = _FallGroup.drawPrices[i];
                break;
            }
        }

        return price;
    }
    void DespanAllItemEffectObj()
    {
        for (int i = 0; i < premiumsArray.Length; i++)
        {
            premiumsArray[i].DespanEffect();
        }
    }


    void OnClickRefreshBtn()
    {
        // When gold is short, the player is offered the pay module and no refresh request is sent.
        if (PlayerModel.Instance.GetPlayer().wealth.gold < drawAction.refreshFee)
        {
            ProxyMainPremiusView.premiumsWindowId = WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("元宝不足，是否确定前往充值"), I18nMessagesManager.gettext("确定"), delegate() {
                ProxyPayModule.Open(-23);
            });
            return;
        }

        ServiceRequestAction.requestServer(DrawService.refresh(gameVideoId), "Refreshing", RefresSuccess, RefresFail);
    }

    private void RefresSuccess(GeneralResponse e)
    {
        // The item list is replaced in place, so the same DrawAction keeps serving the slots. The
        // countdown restarts and the slots are repopulated only while this view still exists.
        DataList dl = e as DataList;
        drawAction.items.Clear();
        foreach (var item in dl.items as List<System.Object>)
        {
            drawAction.items.Add(item as ItemDto);
        }
        if (this == null)
        {
            return;
        }
        CoolDownManager.Instance.ResetCoolDownTime(coolDownStr, time);
        SetPremiusItemData();
    }
    private void RefresFail(ErrorResponse e)
    {
        TipManager.AddRedTip(e.message);
    }


    private bool isClickChange = false;
    /// <summary>
    /// Begin hides refresh for good, shows the price of the first pick, restarts the full countdown
    /// and starts every slot's animation. The begin button then hides itself so this runs once.
    /// </summary>
    void OnClickBeginBtn()
    {
        SetNeedGold();
        if (refreshBtn != null)
        {
            refreshBtn.gameObject.SetActive(false);
        }
        time = 60000;
        CoolDownManager.Instance.ResetCoolDownTime(coolDownStr, time);
        SetClickBegin();
        beginBtn.gameObject.SetActive(false);
    }
    void SetClickBegin()
    {
        foreach (var item in premiumsArray)
        {
            item.SetClickBegin(true);
        }
    }
    /// <summary>
    /// Guarded by isClickChange so the fivefold speed-up applies only once; a second division would
    /// shorten tweens further.
    /// </summary>
    void OnClickChangeItemMoveSpeed()
    {
        if (isClickChange)
        {
            return;
        }
        isClickChange = true;
        foreach (var item in premiumsArray)
        {
            item.ChangeMoveToSpeed();
        }
    }
}

/// <summary>
/// One reward slot. It shows its item face-up until begin is pressed. It then animates to the
/// center, flips to a hidden face, returns, and on click requests and reveals a server-drawn item.
/// isLock gates clicks and stays set after a successful reveal, so each slot reveals at most once.
/// </summary>
public class PremiusItem : MonoBehaviour
{
    public UISprite unKnowSprite;
    public GameObject contentObj;
    /// <summary>
    /// 物品名
    /// </summary>
    public UILabel goodName;
    public UISprite good;
    public UISprite goodQuality;
    private GameObject _unKnowEffect;
    private GameObject unKnowPrefab;
    private GameObject unKnowObj;
    /// <summary>
    /// True blocks clicks. It starts true in SetMainPremium, is cleared by SetClickBegin, set again
    /// when a pick starts, and cleared only when a pick is cancelled or fails.
    /// </summary>
    private bool isLock = false;
    /// <summary>
    /// 移动到中间
    /// </summary>
    private Vector3 originalVector3 = Vector3.zero;
    /// <summary>
    /// Local position every slot tweens to before flipping; originalVector3 records where to
    /// return.
    /// </summary>
    private Vector3 centerVector3 = new Vector3(-59, -73, 0);

    private MainPremiusView mainPremiusView;
    private bool isClickBegin = false;
    private bool needToChangeMoveSpeed = false;
    /// <summary>
    /// Set as soon as the return tween starts, not when it ends, so clicks are accepted while the
    /// slot is still moving back.
    /// </summary>
    private bool anaimationFinish = false;
    private string effectAddress = "ArtResources/Prefabs/Effect/Common/Eff_game/eff_UI_IconEffects_013";
    private string unknowObjAddress = "Prefabs/Module/MainPremiusPrefab/PremiumsFBX/UnKnow";

    private GameObject _effectObj;

    void Awake()
    {
        // Template for the hidden face; SetMainPremium clones it as a child of this slot.
        unKnowPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(unknowObjAddress) as GameObject;
    }
    void Start()
    {
    }

    /// <summary>
    /// 设置物品模块
    /// </summary>
    /// <param name="_mainPremiusView"></param>
    /// <param name="_dto"></param>
    public void SetMainPremium(MainPremiusView _mainPremiusView, ItemDto _dto)
    {
        // The lock is set before the null check, so a slot given no item cannot be clicked.
        isLock = true;
        if (_dto == null) return;
        SetContent(_dto);
        contentObj.SetActive(true);
        // The hidden face is created here but stays inactive until TurnToUnKown swaps it in for
        // the content.
        unKnowObj = NGUITools.AddChild(gameObject, unKnowPrefab);
        unKnowObj.transform.localScale = new Vector3(240, 240, 100);
        unKnowObj.transform.localPosition = new Vector3(0, 0, -1);
        unKnowObj.SetActive(false);
        mainPremiusView = _mainPremiusView;
    }

    /// <summary>
    /// 执行动画  1.2 移动到中间 
    /// </summary>
    private void MoveToCenter()
    {
        originalVector3 = transform.localPosition;
        // The one-second tween's onFinished hands off to TurnToUnKown, which leads on through
        // LoadUnKnowEffect to MoveToOriginalPosition.
        TweenPosition tp = TweenPosition.Begin(gameObject, 1.0f, centerVector3);
        tp.method = UITweener.Method.EaseInOut;
        tp.onFinished = TurnToUnKown;
    }



    private void MoveToOriginalPosition()
    {
        // Normal duration is 1 second; after a speed-up it becomes 1 / 5 = 0.2 seconds.
        float time = 1;
        if (needToChangeMoveSpeed)
        {
            time /= 5;
        }
        TweenPosition tp = TweenPosition.Begin(gameObject, time, originalVector3);
        tp.method = UITweener.Method.EaseInOut;
        anaimationFinish = true;
    }

    public void ChangeMoveToSpeed()
    {
        needToChangeMoveSpeed = true;
        TweenPosition tp = gameObject.GetComponent<TweenPosition>();
        if (tp == null)
        {
            return;
        }
        // Shortens a tween that is already running, for example 1.0 to 0.2 seconds; later return
        // tweens read needToChangeMoveSpeed instead.
        tp.duration = tp.duration / 5;
    }



    private void DelayPlayAmaition()
    {
        contentObj.transform.localPosition = new Vector3(contentObj.transform.localPosition.x, contentObj.transform.localPosition.y, -45);
        TweenRotation turnTo = TweenRotation.Begin(contentObj, 0.3f, new Quaternion(0, 1, 0, 0));
        Invoke("TurnToUnKown", 0.3f);
    }

    private void TurnToUnKown(UITweener uiTweener)
    {
        // Undoes any depth and rotation left from a flip before the content is hidden, then shows
        // the hidden face and loads its effect asynchronously.
        contentObj.transform.localPosition = new Vector3(contentObj.transform.localPosition.x, contentObj.transform.localPosition.y, 0);
        TweenRotation turnTo = TweenRotation.Begin(contentObj, 0.0f, new Quaternion(0, 0, 0, 0));
        contentObj.SetActive(false);
        unKnowObj.SetActive(true);
        ResourcePoolManager.Instance.Spawn(effectAddress, LoadUnKnowEffect, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);

    }
    private void LoadUnKnowEffect(UnityEngine.Object inst)
    {
        _unKnowEffect = inst as GameObject;
        if (_unKnowEffect == null)
        {
            return;
        }
        // The return trip only starts once the effect has loaded and been parented; if the spawn
        // yields no GameObject, the slot stays at the center and never accepts clicks.
        _unKnowEffect.transform.parent = transform;
        _unKnowEffect.transform.localScale = new Vector3(103, 103, 1);
        _unKnowEffect.transform.localPosition = new Vector3(0, 0, -1);
        _unKnowEffect.transform.rotation = new Quaternion(0, 180, 0, 0);
        MoveToOriginalPosition();
    }
    
    private void OnClick()
    {
        if (!anaimationFinish)
        {
            return;
        }
        if (!isClickBegin)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("需先点击开始抽奖"));
            return;
        }
        if (!isLock)
        {
            isLock = true;
            if (mainPremiusView == null)
            {
                return;
            }
        
            // A positive price needs enough gold, a non-full bag and, unless the player chose not
            // to be reminded, a confirmation. A zero price only needs bag space. Every path that
            // abandons the pick clears isLock again.
            if (mainPremiusView.GetEachGoodUnitPrice() > 0)//大于0不是全免
            {
                if (PlayerModel.Instance.GetPlayer().wealth.gold >= mainPremiusView.GetEachGoodUnitPrice())//元宝数量大于需要金币
                {
                    if (JudgePackFull())
                    {
                        isLock = false;
                        TipManager.AddRedTip(I18nMessagesManager.gettext("背包已满"));
                        return;
                    }
                    // Once the checkbox value stored by IsShowNatureTip is true, paid picks start
                    // without asking.
                    if (!ProxyMainPremiusView.IsShowPremiumsTip)
                    {
                        string needReMindStr = I18nMessagesManager.gettext("本次开奖需要消耗") + mainPremiusView.GetEachGoodUnitPrice() + I18nMessagesManager.gettext("元宝，是否确定？");
                        ProxyMainPremiusView.premiumsWindowId = WindowManager.openConfirmCheckBoxWindowUserDefault(needReMindStr, I18nMessagesManager.gettext("开奖"), delegate
                        {
                            PlayRotateAnimation();
                        }
                        , I18nMessagesManager.gettext("取消"), delegate
                        {
                            isLock = false;
                        }
                        , I18nMessagesManager.gettext("不再提示"), delegate(bool _isShow)
                        {
                            IsShowNatureTip(_isShow);
                        });
                    }
                    else
                    {
                        PlayRotateAnimation();
                    }
                }
                else
                {
                    string notEnoughMoney = I18nMessagesManager.gettext("您的元宝数量不足，是否立即进行充值？");
                    ProxyMainPremiusView.premiumsWindowId = WindowManager.openConfirmWindowUserDefault(notEnoughMoney, I18nMessagesManager.gettext("充值"), delegate
                    {
                        isLock = false;
                        ProxyPayModule.Open(-23);
                    }, I18nMessagesManager.gettext("稍后再说"), delegate
                    {
                        isLock = false;
                    });
                }
            }
            else
            {
                if (JudgePackFull())
                {
                    isLock = false;
                    TipManager.AddRedTip(I18nMessagesManager.gettext("背包已满"));
                    return;
                }
                PlayRotateAnimation();
            }
        }
        else
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("不能被点击"));
        }
    }
    private bool JudgePackFull()
    {
        // Opens the bag view when it is full; the result is read again after that call.
        if (PacketModel.Instance.IsFull())
        {
            ProxyMainModule.OpenPackSackWithHideBottomTabBar();
        }
        return PacketModel.Instance.IsFull();
    }
    private void PlayRotateAnimation()
    {

        DespanEffect();
        RequestServer();
    }
    public void RequestServer()
    {
        // Drops any pending delayed RequestServer call so only one receive request is sent.
        CancelInvoke("RequestServer");
        ServiceRequestAction.requestServer(DrawService.receive(mainPremiusView.gameVideoId), I18nMessagesManager.gettext("抽奖中"), GetDrawServiceSuccess, GetDrawServiceFail);
    }

    public void RequestServerWithoutAfter()
    {
        // Clears the lock and sends a receive request whose success is ignored, so no reveal
        // follows.
        isLock = false;
        ServiceRequestAction.requestServer(DrawService.receive(mainPremiusView.gameVideoId), I18nMessagesManager.gettext("抽奖中"), GetDrawServiceSuccessWithoutAfter, GetDrawServiceFailWithoutAfter);
    }
    private void GetDrawServiceSuccessWithoutAfter(GeneralResponse e)
    {
    }

    private void GetDrawServiceFailWithoutAfter(ErrorResponse e)
    {
        TipManager.AddRedTip(e.message);
    }
    private void IsShowNatureTip(bool _isShow)
    {
        ProxyMainPremiusView.IsShowPremiumsTip = _isShow;
    }
    DataList dataList;
    private void GetDrawServiceSuccess(GeneralResponse e)
    {
        // The rotation and the delayed reveal both last 0.3 seconds, so the content swaps in as
        // the flip ends.
        if (this == null) return;
        unKnowObj.transform.localPosition = new Vector3(unKnowObj.transform.localPosition.x, unKnowObj.transform.localPosition.y, -45);
        iTween.RotateTo(unKnowObj.gameObject, iTween.Hash("y", 180, "time", 0.3f, "EaseType", "linear", "oncomplete", "OnPetGetPictureFrame", "oncompletetarget", this.gameObject));
        dataList = e as DataList;
        Invoke("DoAfterGetServer", 0.3f);
    }
    void DoAfterGetServer()
    {
        if (dataList == null) return;
        if (unKnowObj == null) return;
        unKnowObj.gameObject.SetActive(false);
        if (contentObj == null) return;
        contentObj.SetActive(true);

        // Every ItemDto in the response is applied in turn, so the last one is what the slot
        // shows, without the high-quality effect. Afterwards the view's pick count advances and
        // its price label updates for the next pick.
        if (dataList == null) return;
        foreach (var item in dataList.items as List<System.Object>)
        {
            if (item is ItemDto)
            {
                SetContent(item as ItemDto, false);
            }
        }
        if (mainPremiusView == null) return;
        if (mainPremiusView != null)
        {
            mainPremiusView.hadExtractCount++;
            mainPremiusView.SetNeedGold();
        }
        dataList = null;
    }
    private void GetDrawServiceFail(ErrorResponse e)
    {
        // 报错 可能是元宝不够，或参数不对
        TipManager.AddRedTip(e.message);
        // Unlocks so the same slot can be clicked again after the error tip.
        isLock = false;
    }

    /// <summary>
    /// 显示物品内容
    /// </summary>
    /// <param name="_dto"></param>
    /// <param name="showEffectObj"></param>
    private void SetContent(ItemDto _dto,bool showEffectObj = true)
    {
        goodName.text = _dto.item.name;
        good.gameObject.AddComponent<IconAtlasSprite>().UpdateIcon(_dto.item.icon);
        if (_dto.item is XYItem)
        {
            XYItem _item = _dto.item as XYItem;
            // Items of quality 4 or more get an extra effect, but only when showEffectObj is true,
            // which is the preview path from SetMainPremium.
            if (_item.quality >= 4 && showEffectObj)
            {
                AddEffectObj();
            }
            goodQuality.spriteName = AppUtils.GetIconQualityName(_item.quality);
            goodName.color = AppUtils.GetColorByItemQuality((int)_item.quality);
        }
    }
    private void AddEffectObj()
    {
        // Allows at most one effect per slot; DeleteEffectObj clears the field so another can
        // load.
        if (_effectObj != null)
        {
            return;
        }
        string effectStr = "ArtResources/Prefabs/Effect/Common/Eff_game/Eff_game_Petface4Select";
        ResourcePoolManager.Instance.Spawn(effectStr, LoadFinish, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
    }
    private void LoadFinish( UnityEngine.Object inst)
    {
        GameObject gameObj = inst as GameObject;
        if (gameObj != null)
        {
            _effectObj = gameObj;
            _effectObj.transform.parent = transform;
            _effectObj.transform.localPosition = Vector3.zero;
            // Sits at the slot's origin with a 0.6 scale relative to the slot.
            _effectObj.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        }
    }
    /// <summary>
    /// ServiceLoadingView 里刷新时调用会处理 ，，以防回收是被引用 这里回收，显示一次后消失
    /// </summary>
    void DeleteEffectObj()
    {
        if (_effectObj != null)
        {
            // Called from SetClickBegin, so the preview effect vanishes when the draw begins.
            ResourcePoolManager.Instance.Despawn(_effectObj, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
            _effectObj = null;
        }
    }
    /// <summary>
    /// 图标的特效
    /// </summary>
    public void DespanEffect()
    {
        if (_unKnowEffect != null)
        {
            ResourcePoolManager.Instance.Despawn(_unKnowEffect, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
        }
    }
    public void SetClickBegin(bool b)
    {
        // Unlocks the slot, starts its move to the center and removes any preview effect; pressing
        // begin is the only trigger.
        isClickBegin = b;
        isLock = false;
        MoveToCenter();
        DeleteEffectObj();
    }
}
