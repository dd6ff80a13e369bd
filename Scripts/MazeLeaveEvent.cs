/*
 * Shows the current maze's name and a countdown to its expiry, and offers leave, extend-time and
 * next-layer actions, each through a confirm window and a server request. SetData must run first:
 * it tears down any earlier registration, subscribes to the MazeDelayResultDtoListener event,
 * registers a cooldown under one key and starts a one-second local tick. Each countdown callback
 * redraws the label and may reveal the extend button, while the tick periodically resyncs the
 * cooldown against SystemTimeManager's UTC timestamp. Delay results rewrite the stored expiry and
 * reset that same cooldown, and expiry or leaving destroys the bar, whose OnDestroy undoes the
 * registrations.
 */
using UnityEngine;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.maze.dto;
using com.obrevel.xy.services;
using cn.gecko.broadcast;
using System;
using com.obrevel.xy.modules.player.dto;
using cn.gecko.player;
using cn.gecko.player.msg;
using cn.gecko.player.data;
using com.obrevel.xy.modules.player.data;

/// <summary>
/// 迷宫探索场景条
/// </summary>
public class MazeLeaveEvent : MonoBehaviour
{
    /// <summary>
    /// Key under which this bar's countdown is registered with CoolDownManager; setup, resync,
    /// reset and cancel all use it.
    /// </summary>
    const string coolDownStr = "maze";
    private UIButtonMessage btnMessage;
    /// <summary>
    /// Id of the extend-time confirm window, kept so WhenTimesUp can close it if time runs out
    /// while it is open; it stays -1 until one is opened.
    /// </summary>
    private int windowId = -1;
    //场景名字
    public UILabel sceneNameLbl;
    //剩余时间
    public UILabel remainTimeLbl;

    //场景数据DTO
    private MazeSceneDto mazeSceneDto;
    //剩余时间
    private long remainTime;


    //临时按钮的transform
    public Transform delayedBtnObjTransf;
    //按钮对象
    public UITable btnTable;  
    //去下一层迷宫按钮对象
    public GameObject nextSceneObj;

    /// <summary>
    /// 为防止UTC时间戳访问服务器过于频繁，用60秒来测算时间戳一次
    /// </summary>
    private int useForCountDontTime = 0;

    //是否点击下一层
    private bool isClick = false;
    //是否已经显示了延长时间的按钮；
    private bool isShowDelayedBtn = false;
    
    /// <summary>
    /// 设置迷宫场景数据
    /// </summary>
    /// <param name="_sceneDto"></param>
    public void SetData(SceneDto _sceneDto)
    {
        // Runs the teardown first, so calling SetData again cancels the earlier cooldown, tick and
        // listener instead of stacking them.
        OnDestroy();
        MazeDelayResultDtoListener._updateMazeDelayResultDto += ReSetMazeDelayResultDto;       //监听迷宫中查看人数和延时功能
        long nowUTC = SystemTimeManager.Instance.GetUTCTimeStamp(); 
        // Only a MazeSceneDto replaces the stored maze data and the remaining time.
        if (_sceneDto is MazeSceneDto)
        {
            mazeSceneDto = _sceneDto as MazeSceneDto;
            remainTime = mazeSceneDto.expireAt - nowUTC;            //剩余时间是该迷宫的终点时间戳到当前时间的差值
        }
        if (mazeSceneDto == null)
        {
            return;
        }


        if (sceneNameLbl != null)
        {
            sceneNameLbl.text = mazeSceneDto.name;
        }


        remainTimeLbl.gameObject.SetActive(true);                       //显示倒计时Label
        // A zero remaining time registers no cooldown, so CoolDownManager fires neither label
        // updates nor WhenTimesUp, although the local tick below still starts.
        if (remainTime != 0)
        {
            CoolDownManager.Instance.SetupCoolDown(coolDownStr, remainTime, UpdateMazeRemainTime, WhenTimesUp);
        }
        LocalCountDown();

        // isShowDelayedBtn is not reset here, so an extend button that was revealed earlier stays
        // visible after a later SetData.
        SetDelayedBtn();
        SetNextSceneBtn();
    }


    /// <summary>
    /// 显示下一层迷宫按钮
    /// </summary>
    private void SetNextSceneBtn()
    {
        if (mazeSceneDto.currentLayer == mazeSceneDto.maxLayer)
        {
            nextSceneObj.SetActive(false);
        }
        else
        {
            nextSceneObj.SetActive(true);
        }
        // repositionNow makes the UITable lay out its children again, so hiding the next-layer
        // button closes the gap it leaves.
        btnTable.repositionNow = true;
    }
    /// <summary>
    /// 设置延时按钮状态
    /// </summary>
    private void SetDelayedBtn()
    {
        if (isShowDelayedBtn)
        {
            delayedBtnObjTransf.gameObject.SetActive(true);
        }
        else
        {
            delayedBtnObjTransf.gameObject.SetActive(false);
        }
        btnTable.repositionNow = true;
    }
    /// <summary>
    /// 本地开始计时
    /// </summary>
    private void LocalCountDown()
    {
        InvokeRepeating("UpdateSystemTimeToLocalTime", 1, 1);
    }

    /// <summary>
    /// 把本地的时间刷新为系统时间
    /// </summary>
    private void UpdateSystemTimeToLocalTime()
    {
        // Starting from 0, calls 1 to 60 only increment the counter and call 61 resets it and
        // recomputes, so with the one-second repeat the countdown is resynced about every 61
        // seconds.
        if (useForCountDontTime < 60)
        {
            useForCountDontTime++;
        }
        else
        {
            useForCountDontTime = 0;
            remainTime = mazeSceneDto.expireAt - SystemTimeManager.Instance.GetUTCTimeStamp();
            // The recomputed remainder replaces the running countdown under the same key.
            CoolDownManager.Instance.ResetCoolDownTime(coolDownStr, remainTime);
        }
    }
    /// <summary>
    /// 倒计时时间到，执行此方法
    /// </summary>
    private void WhenTimesUp()
    {
        // Passes the stored extend-window id, or -1 when none was opened, so a confirm window left
        // open does not outlive the bar; destroying the object then runs OnDestroy as well.
        WindowManager.CloseViewByWindowHandleID(windowId);
        CancelInvoke("UpdateSystemTimeToLocalTime");
        NGUITools.Destroy(gameObject);
    }
    /// <summary>
    /// 更新界面上的迷宫剩余时间 (已经冷却了的时间)
    /// </summary>
    /// <param name="timeCount">冷却时间</param>
    public void UpdateMazeRemainTime(long timeCount)            //倒计时方法执行
    {
        // timeCount is read as milliseconds; for example 3,725,000 formats as 01:02:05.
        TimeSpan timeSpan = TimeSpan.FromMilliseconds(timeCount);
        remainTimeLbl.text = string.Format("{0:D2}:{1:D2}:{2:D2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
        NeedToShowDelayedBtn(timeSpan.Minutes);         //判断是否显示延时按钮
    }
    /// <summary>
    /// 点击离开
    /// </summary>
    void OnClickLeave()
    {
        NpcView.EnableTrigger=false;
        WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("确定离开迷宫吗？"), I18nMessagesManager.gettext("确定"), delegate
        {
            // isClick blocks a second quit request until the first one answers; the success and
            // failure callbacks both clear it.
            if (isClick)
            {
                return;
            }
            isClick = true;
            ServiceRequestAction.requestServer(MazeService.quit(), I18nMessagesManager.gettext("退出场景中"), QuitSceneSuccess, QuitSceneFail, null, null, null, null);
        }, 	I18nMessagesManager.gettext("取消"), delegate()
		{
			NpcView.EnableTrigger=true;
		});
    }
    /// <summary>
    /// 离开迷宫返回城镇
    /// </summary>
    void QuitSceneSuccess(GeneralResponse e)
    {
        isClick = false;
        // The response is used as the destination scene and handed to WorldManager before the bar
        // is destroyed.
        SceneDto dto = e as SceneDto;
        WorldManager.Instance.EnterWithSceneDto(dto);
        NGUITools.Destroy(gameObject);
    }
    /// <summary>
    /// 离开迷宫返回城镇失败
    /// </summary>
    void QuitSceneFail(ErrorResponse e)
    {
        isClick = false;
        TipManager.AddRedTip(e.message.ToString());
    }


    /// <summary>
    /// 判断是否显示延时按钮
    /// </summary>
    /// <param name="_minutes"></param>
    void NeedToShowDelayedBtn(int _minutes)
    {
        // Reveals the button once, when the minutes value plus one is at or below the value for
        // key 1300; with 5 configured, 4 minutes shows it and 5 does not. The flag stops later
        // ticks from redoing this and the table layout.
        if (!isShowDelayedBtn && _minutes + 1 <= AppUtils.GetStaticConfigValue(1300) && delayedBtnObjTransf != null)
        {
            delayedBtnObjTransf.gameObject.SetActive(true);
            isShowDelayedBtn = true;
            btnTable.repositionNow = true;
        }
    }
    /// <summary>
    /// 点击延时按钮
    /// </summary>
    void OnDelayedBtn()
    {
        // The asked price grows with each extension as the value for 1301 × (delayTimes + 1), so
        // 10 with two earlier delays asks 30; the minutes shown come from 1302.
        windowId = WindowManager.openConfirmWindowUserDefault(
        //确定花费{0}元宝延长{1}分钟。
        I18nMessagesManager.gettext("迷宫剩余时间不多，是否花费")
        + AppUtils.GetStaticConfigValue(1301) * (mazeSceneDto.delayTimes + 1)
        + I18nMessagesManager.gettext("元宝延长")
        + AppUtils.GetStaticConfigValue(1302)
        + I18nMessagesManager.gettext("分钟。")
        , I18nMessagesManager.gettext("延时"), delegate
        {
            ServiceRequestAction.requestServer(MazeService.delay(), I18nMessagesManager.gettext("请求延时中"), DelayedSuccess, DelayedFail, null, null, null, null);
        }, null, null);
    }
    /// <summary>
    /// 延长时间请求成功
    /// </summary>
    /// <param name="e"></param>
    void DelayedSuccess(GeneralResponse e)
    {
        MazeDelayResultDto dto = e as MazeDelayResultDto;
        // Uses the same method as the listener event, so the new expiry, delay count and countdown
        // are applied the same way on both paths.
        ReSetMazeDelayResultDto(dto);
        TipManager.AddGreenTip(
        //已成功延长迷宫探索时间{0}分钟

        I18nMessagesManager.gettext("已成功延长迷宫探索时间") + AppUtils.GetStaticConfigValue(1302) + I18nMessagesManager.gettext("分钟"));
    }
    /// <summary>
    /// 延长时间请求失败
    /// </summary>
    /// <param name="e"></param>
    void DelayedFail(ErrorResponse e)
    {
        TipManager.AddRedTip(e.message.ToString());
    }


    /// <summary>
    /// 点击向下一层的请求
    /// </summary>
    void OnClickNextMazeScene()
    {
        if (mazeSceneDto.currentLayer == mazeSceneDto.maxLayer)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("已经到达最高层"));
            return;
        }
        CheckHasTianyanInPackSack();
    }

    /// <summary>
    /// 检查背包中是否有天眼石
    /// </summary>

    void CheckHasTianyanInPackSack()
    {
        // Without the item definition this check ends silently; JudgeHasEnoughGoodsForNextMaze
        // repeats the lookup and reports the failure itself.
        GeneralItem point = GetTianYanShiById();
        if (point == null)
        {
            return;
        }
        // itemDto is null when the pack holds none of the item, and the confirm callback keeps the
        // value read at this moment.
        PackItemDto itemDto = Utility.CheckPlayerHadAppointItemInPackScak(point.id);
        int costPointCount = AppUtils.GetStaticConfigValue(1342);

        // Once the gold-substitute checkbox has been ticked, the stored flag skips this confirm on
        // later clicks.
        if (GameTempDateManager.Instance._IsUseGoldToNextMazeScene)
        {
            JudgeHasEnoughGoodsForNextMaze(itemDto);
        }
        else
        {
            WindowManager.openConfirmCheckBoxWindowUserDefault(
            //可消耗{0}个{1}瞬间到达下一层迷宫
            I18nMessagesManager.gettext("可消耗") + costPointCount+ I18nMessagesManager.gettext("个") + point.name + I18nMessagesManager.gettext("瞬间到达下一层迷宫")
            , I18nMessagesManager.gettext("确定"), delegate
            {
                JudgeHasEnoughGoodsForNextMaze(itemDto);
            }, I18nMessagesManager.gettext("取消"), null
            //道具不足元宝代替
            , I18nMessagesManager.gettext("道具不足元宝代替"), delegate(bool b)
            {
                GameTempDateManager.Instance._IsUseGoldToNextMazeScene = b;
            }, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL);
        }
    }
    /// <summary>
    /// 获取天眼石的DTO,id=24036;
    /// </summary>
    /// <returns></returns>
    private GeneralItem GetTianYanShiById()
    {
        GeneralItem tianYanShiDto=DataCache.getDtoByCls<GeneralItem>(24036);
        return tianYanShiDto;
    }


    /// <summary>
    /// 判断是否有足够的物品进入下一层
    /// </summary>
    /// <param name="packItemDto_"></param>
    void JudgeHasEnoughGoodsForNextMaze(PackItemDto packItemDto_)
    {
        int costCount = AppUtils.GetStaticConfigValue(1342);

        // Stays 1 when the item is not a Props, so the gold check then only needs a single unit of
        // gold.
        int price = 1;
        GeneralItem dto = GetTianYanShiById();
        if (dto == null)
        {
            GameDebuger.Log("can't find tianyanshi by id 24036", true);
            TipManager.AddRedTip(I18nMessagesManager.gettext("找不到数据"));
            return;
        }
        else
        {
            if (dto is Props)
            {
                // Charges buyPrice for each missing item; with a cost of 3, 1 held and buyPrice 20
                // the price is 20 × 2 = 40.
                price = (dto as Props).buyPrice * (costCount - (packItemDto_ != null ? packItemDto_.count : 0));
            }
        }

        if (packItemDto_ != null)
        {
            // Enough items go straight to the request, and price is not checked on this path.
            if (packItemDto_.count >= costCount)
            {
                ServiceRequestAction.requestServer(MazeService.directDeliver(), "directDeliverIng", DirectDeliverSuccess, DirectDeliverFail, null, null, null, null);
                return;
            }
            else if (GameTempDateManager.Instance._IsUseGoldToNextMazeScene == true)
            {
                if (PlayerModel.Instance.GetPlayer().wealth.gold < price)
                {
                    TipManager.AddRedTip(I18nMessagesManager.gettext("元宝不足"));
                    return;
                }
                ServiceRequestAction.requestServer(MazeService.directDeliver(), "directDeliverIng", DirectDeliverSuccess, DirectDeliverFail, null, null, null, null);
                return;
            }
            else
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("您身上的")+packItemDto_.item.name + I18nMessagesManager.gettext("不足"));
            }
        }
        else if (GameTempDateManager.Instance._IsUseGoldToNextMazeScene == true)
        {
            // With no items held at all, price covers the full cost count.
            if (PlayerModel.Instance.GetPlayer().wealth.gold < price)
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("元宝不足"));
                return;
            }
            ServiceRequestAction.requestServer(MazeService.directDeliver(),  "directDeliverIng",DirectDeliverSuccess, DirectDeliverFail, null, null, null, null);
        }
        else
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("您身上的") + dto.name + I18nMessagesManager.gettext("不足"));
        }
    }


    void DirectDeliverSuccess(GeneralResponse e)
    {
        // Success only logs in this class.
        GameDebuger.Log("deliverSuccess",true);
    }


    void DirectDeliverFail(ErrorResponse e)
    {
        TipManager.AddRedTip(e.message);
    }


    /// <summary>
    /// Runs both when Unity destroys the object and when SetData resets the bar, so each step runs
    /// whether or not anything was registered.
    /// </summary>
    void OnDestroy()
    {
        CoolDownManager.Instance.CancelCoolDown(coolDownStr);
        // Null drops every handler on the static delegate, so the += in SetData never leaves this
        // handler subscribed twice.
        MazeDelayResultDtoListener._updateMazeDelayResultDto = null;
        CancelInvoke("UpdateSystemTimeToLocalTime");
    }
    void ReSetMazeDelayResultDto(MazeDelayResultDto dto)
    {
        // Storing delayTimes raises the price that the next OnDelayedBtn prompt shows.
        mazeSceneDto.delayTimes = dto.delayTimes;
        mazeSceneDto.expireAt = dto.expireAt;
        remainTime = dto.expireAt - SystemTimeManager.Instance.GetUTCTimeStamp();
        CoolDownManager.Instance.ResetCoolDownTime(coolDownStr, remainTime);
    }
}
