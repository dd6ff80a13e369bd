/*
 * Shows a guide icon for an incoming duel invite and, when it is clicked, asks the player to
 * accept or refuse. setData stores the invite and starts a countdown. Each timer tick lowers the
 * count, greys the icon while an escort mark is set, and removes the tip when the count reaches
 * zero. A click and an expiry both go through DestroyIt, which stops the timer before it removes
 * the button.
 */
using UnityEngine;
using com.obrevel.xy.modules.challenge.dto;
using com.obrevel.xy.services;

public class GuideLearn : BaseGuideIconTipAction
{
    /// <summary>
    /// Set only by setData. OnGuideLearn and both reply callbacks read the inviter from it, so
    /// setData must run before the icon can be clicked.
    /// </summary>
    PvpInviteNotify _notify;
    private MonoTimer _timer;
    private int _time;

    public GuideLearn()
    {
    }

    protected override void DoExcute()
    {
        AddGuideTip("Prefabs/Guide/GuideLearnButton", "OnGuideLearn", true);
    }

    /// <summary>
    /// A remaining time above zero starts the countdown. Zero or less stops any running timer but
    /// leaves the icon up. A repeat call while counting only resets _time, because startTimer keeps
    /// an existing timer.
    /// </summary>
    public void setData(PvpInviteNotify notify)
    {
        _notify = notify;
        if (_notify.remainTime > 0)
        {
            _time = _notify.remainTime;
            startTimer();    
        }
        else
        {
            StopTimer();
        }
        
    }

    void OnGuideLearn()
    {
        if (MissionGuidePathFinder.Instance.InEscortMark)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("问途中无法参战"));
            return;
        }
        if (PlayerModel.Instance.CheckAutoHangUp()) return;
        // Removing the tip first stops the countdown, so an expiry cannot call DestroyIt again
        // while the confirm window is open.
        DestroyIt();

        GameObject heroGo = WorldManager.Instance.GetHeroView();
        if ( heroGo != null )
            heroGo.GetComponent<PlayerView>().StopAndIdle();

        
        WindowManager.openConfirmWindowUserDefault(AppUtils.toText(I18nMessagesManager.gettext("{}向你发出了切磋申请,是否迎战？"), _notify.inviter.nickname),
            I18nMessagesManager.gettext("应战"),
            delegate()
            {
                //同意请求
                ServiceRequestAction.requestServer(PvpService.echoInvite(_notify.inviter.id, true));
            },
            I18nMessagesManager.gettext("拒绝"),
            delegate() //取消回调
            {
                //拒绝请求
                ServiceRequestAction.requestServer(PvpService.echoInvite(_notify.inviter.id, false));
            });
    }

    private void startTimer()
    {
        if (_timer == null)
        {
            _timer = TimerManager.GetTimer("GuideLearn");
            _timer.Setup2Time(1.0f, onTimer);
            _timer.Play();
        }
    }

    private void onTimer()
    {
        // Example: remainTime 3 gives 2 and then 1 on the first two ticks, and the third tick
        // destroys the tip. The sprite name is written only when it differs from the wanted one.
        _time--;
        if (_time <= 0)
        {
            DestroyIt();
        }
        else
        {
            if (MissionGuidePathFinder.Instance.InEscortMark)
            {
                if (_guideSprite.spriteName == "guide_learn")
                {
                    _guideSprite.spriteName = "guide_learn_gray";
                }
            }
            else
            {
                if (_guideSprite.spriteName != "guide_learn")
                {
                    _guideSprite.spriteName = "guide_learn";
                }
            }

            
        }
    }

    private void StopTimer()
    {
        if (_timer != null)
        {
            _timer.Stop();
            _timer.RemoveHandler(onTimer);
            // The field is nulled last so that startTimer can create a fresh timer later.
            TimerManager.RemoveTimer(_timer);
            _timer = null;
        }
    }

    public override void DestroyIt()
    {
        StopTimer();

        if (_guideButtonMessage != null)
        {
            GameObject.DestroyImmediate(_guideButtonMessage.gameObject);
            _guideButtonMessage = null;
        }

        Finish();
        GuideManager.Instance.UpdateGuideIconPosition();
    }
}
