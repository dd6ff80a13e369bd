/*
 * Shows one active buff as an icon with a countdown label, driven by a CoolDownManager timer keyed
 * by "buff" plus the buff id. SetData fills the icon and starts or resets that timer. The timer's
 * tick callback reformats the label, and its finish callback clears escort state and asks
 * PlayerBuffControl to destroy this mark. Clicking shows the buff description with the remaining
 * time filled in, and for buffs that can be cancelled it offers a confirm window that sends a
 * request to drop the buff or abandon the escort.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.dto;

/// <summary>
/// 状态项显示
/// </summary>
public class BuffItem : MonoBehaviour
{
    /// <summary>
    /// Prefix for the cooldown key: buff 1001 uses "buff1001", so two items showing the same buff
    /// id share one timer key.
    /// </summary>
    public static string buffStr = "buff";

    private int buffId;
    private PlayerBuffNotify notify = null;
    public UILabel remainLbl;
    public UISprite buffSprite;

    /// <summary>
    /// Milliseconds left, as last reported by the timer tick. The label thresholds below compare it
    /// against 60 * 1000 and 1000.
    /// </summary>
    private long remainTime=0;

    public void SetData(PlayerBuffNotify _notify)
    {
        // The child lookups run only when the inspector references are empty, so in that case the
        // prefab needs children named "Label" and "BuffSprite".
        if (remainLbl == null)
        {
            remainLbl = transform.Find("Label").GetComponent<UILabel>() as UILabel;
        }
        if (buffSprite == null)
        {
            buffSprite = transform.Find("BuffSprite").GetComponent<UISprite>() as UISprite;
        }
        notify = _notify;
        buffId = notify.buffId;
        ChangeSprite();
        // PlayerUIBuffControl calls ClearInvoke before calling SetData again on a reused item, so
        // the old key is cancelled before this sets it up again.
        DoMonoTimer(notify);
    }

    private void ChangeSprite()
    {
        buffSprite.spriteName = notify.buff.icon.ToString();
    }

    #region Timer Control Func
    private void DoMonoTimer(PlayerBuffNotify notify)
    { 
        UpdatePeentoTime();
        // When SetupCoolDown returns false, the same key and the new remaining time go to
        // ResetCoolDownTime instead.
        if (!CoolDownManager.Instance.SetupCoolDown(buffStr + notify.buffId, notify.remainTime, UpdateTime, WhenTimesUp))
        {
            CoolDownManager.Instance.ResetCoolDownTime(buffStr + notify.buffId, notify.remainTime);
        }
    }

    private void UpdateTime(long _remainTime)
    {
        remainTime = _remainTime;
        UpdatePeentoTime();
    }
    private void WhenTimesUp()
    {
        // The label is set to "0s" here because UpdatePeentoTime leaves the text unchanged once
        // the time is 1000 ms or less.
        remainLbl.text = "0s";
        DestroyOtherAboutEscort();
        // Unity's overloaded comparison makes this false once the component has been destroyed, so
        // the mark is removed only while this item still exists.
        if (this != null)
        {
            PlayerBuffControl.Instance.DestroyBuffMark(notify.buffId);
        }
    }

    private void DestroyOtherAboutEscort()
    {
        // Buff id 1001 is the escort buff in this code, and its expiry clears the path finder's
        // escort flag.
        if (notify.buffId == 1001)
        {
            MissionGuidePathFinder.Instance.InEscortMark = false;
            if (PlayerBuffControl.Instance.GetEscortContainerObj() != null)
            {
                GameObject escortObj = PlayerBuffControl.Instance.GetEscortContainerObj().transform.parent.gameObject as GameObject;
                if (escortObj != null)
                {
                    PlayerBuffNotify _notify = new PlayerBuffNotify();
                    _notify.remainTime = 0;
                    _notify.buffId = 1001;
                }
            }
        }
    }

    /// <summary>
    /// Gives whole minutes by integer division: 125000 ms gives 2, and anything under 60000 ms
    /// gives 0.
    /// </summary>
    private int ChangeSToM(long sCount)
    {
        int temp = 0;
        temp = (int)(sCount / (60 * 1000));
        if (temp == 0)
        {
            return 0;
        }
        return temp;
    }

    /// <summary>
    /// Above one minute the label shows truncated minutes, so 125000 ms shows "2m". From 1001 to
    /// 60000 ms it shows whole seconds, so 45500 ms shows "45s". At 1000 ms or less the text stays
    /// as it was.
    /// </summary>
    private void UpdatePeentoTime()
    {
        if (remainTime > 60 * 1000)
        {
            if (ChangeSToM(remainTime) == 0)
            {
                remainLbl.text = "60s";
            }
            else
            {
                remainLbl.text = ChangeSToM(remainTime) + "m";
            }
        }
        else if (remainTime > 1000 && remainTime <= 60 * 1000)
        {
            int i = (int)(remainTime / 1000);
            remainLbl.text = i + "s";
        }
        else { }
    }






    private void OnDestroy()
    {
        ClearInvoke();
    }

    public void ClearInvoke()
    {
        CoolDownManager.Instance.CancelCoolDown(buffStr + notify.buffId);
    } 
    #endregion

    /// <summary>
    /// The unit letters in label text such as "2m" are replaced by localized words, and the result
    /// fills the "(T)" placeholder in the buff description.
    /// </summary>
    private void OnClick()
    {
        //点击状态提示
        string content = notify.buff.description;
        string replaceContent = remainLbl.text.ToString();
        replaceContent = replaceContent.Replace("s", I18nMessagesManager.gettext("秒"));
        replaceContent = replaceContent.Replace("m", I18nMessagesManager.gettext("分钟"));
        content = content.Replace("(T)", replaceContent);
        // A cancellable buff gets a confirm window. Its handle is stored on PlayerBuffControl so
        // that DestroyBuffMark can close the window when the mark goes away.
        if (CanDeleteBuff())
        {
            PlayerBuffControl.Instance.BuffWindowHandleId = WindowManager.openConfirmWindowUserDefault(content + I18nMessagesManager.gettext("\n是否确认取消该状态?"), I18nMessagesManager.gettext("取消状态"),
                () =>
                {
                    // The escort buff goes through the escort service's abandon call, and every
                    // other buff id goes to the player service's removeBuff.
                    if (notify.buffId == 1001)
                    {
                        ServiceRequestAction.requestServer(com.obrevel.xy.services.EscortService.abandonEscort(), string.Empty,
                            GiveUpEscortSuccess,
                            GiveUpEscortFail);
                    }
                    else
                    {
                        ServiceRequestAction.requestServer(com.obrevel.xy.services.PlayerService.removeBuff(notify.buffId), string.Empty,
                          GiveUpBuffSuccess,
                          GiveUpffFail);
                    }
                }
                , I18nMessagesManager.gettext("关闭窗口"), null, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL, false);
        }
        else
        {
            // A buff that cannot be cancelled only gets an information window with the
            // description.
            PlayerBuffControl.Instance.BuffWindowHandleId = WindowManager.openRoundWindowUserDefault(string.Empty, content);
        }
    }

    private void GiveUpEscortSuccess(cn.gecko.broadcast.GeneralResponse e)
    {

    }

    /// <summary>
    /// A server error is shown as a red tip, and the success handlers do nothing.
    /// </summary>
    private void GiveUpEscortFail(cn.gecko.broadcast.ErrorResponse e)
    {
        TipManager.AddRedTip(e.message.ToString());
    }





    /// <summary>
    /// Buff ids 1002 and 1003 cannot be cancelled from the click window, and every other id can.
    /// </summary>
    private bool CanDeleteBuff()
    {
        if (buffId == 1002)
        {
            return false;
        }
        else if (buffId == 1003)
        {
            return false;
        }
        return true;
    }

    private void GiveUpBuffSuccess(cn.gecko.broadcast.GeneralResponse e)
    {

    }

    private void GiveUpffFail(cn.gecko.broadcast.ErrorResponse e)
    {
        TipManager.AddRedTip(e.message.ToString());
    }


}
