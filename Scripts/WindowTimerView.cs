/*
 * Open keeps the caller's handlers and the manager's remove delegate, then starts a MonoTimer from
 * TimerManager that calls OnTimer. OK, cancel and time-out each stop the timer and remove the
 * window before calling the caller's handler.
 */
using UnityEngine;

/// <summary>
/// Window with a countdown, e.g. while a duel invitation waits for an answer. The seconds left
/// show in timeLabel. When they run out the time-out tip is shown and the close handler gets 0;
/// the cancel button hands it the seconds still left. StopTimer only stops the count.
/// </summary>
public class WindowTimerView : MonoBehaviour
{
    public UILabel infoLabel;
    public UILabel timeLabel;
    public UILabel okLabel;
    public UILabel cancelLabel;
    public GameObject okButton;

    private int _remainTime;
    private string _timeOutTip;
    private MonoTimer _timer;
    WindowManager.CallBackOkHandler _callBack;
    System.Action<int> _closeCallBack;
    /// <summary>
    /// WindowManager's delegate that closes this window by its handle; Remove clears it, so it runs
    /// at most once.
    /// </summary>
    System.Action _removeWindow;

    public void Open(int remainTime, string msg, string timeOutTip, string btnOkLabel, WindowManager.CallBackOkHandler callBack,
                     string btnCancelLabel, System.Action<int> closeCallBack, System.Action removeWindow)
    {
        _remainTime = remainTime;
        _timeOutTip = timeOutTip;
        _callBack = callBack;
        _closeCallBack = closeCallBack;
        _removeWindow = removeWindow;

        infoLabel.text = msg;
        if (okLabel != null)
        {
            okLabel.text = btnOkLabel == null ? string.Empty : btnOkLabel;
        }
        if (okButton != null)
        {
            // With no OK label, only the cancel button is left.
            okButton.SetActive(!string.IsNullOrEmpty(btnOkLabel));
        }
        cancelLabel.text = btnCancelLabel == null ? string.Empty : btnCancelLabel;
        ShowTime();

        // Releases a timer left from an earlier Open, so two timers never tick on one view.
        StopTimer();
        _timer = TimerManager.GetTimer("WindowTimerView");
        _timer.Setup2Time(1f, OnTimer);
        _timer.Play();
    }

    public void StopTimer()
    {
        if (_timer != null)
        {
            _timer.Stop();
            _timer.RemoveHandler(OnTimer);
            TimerManager.RemoveTimer(_timer);
            _timer = null;
        }
    }

    private void OnTimer()
    {
        // Starting from 3, the ticks show 2, 1, 0, and the third one closes the window.
        _remainTime--;
        ShowTime();
        if (_remainTime <= 0)
        {
            // Clamped so the close handler gets 0 even if the count started at zero or below.
            _remainTime = 0;
            if (!string.IsNullOrEmpty(_timeOutTip))
            {
                TipManager.AddRedTip(_timeOutTip);
            }
            Close();
        }
    }

    public void OnOkBtn()
    {
        // OK never calls the close handler, only callBack, after the window is gone.
        StopTimer();
        Remove();
        if (_callBack != null)
        {
            _callBack();
        }
    }

    public void OnCancelBtn()
    {
        Close();
    }

    private void Close()
    {
        StopTimer();
        Remove();
        if (_closeCallBack != null)
        {
            _closeCallBack(_remainTime);
        }
    }

    private void ShowTime()
    {
        if (timeLabel != null)
        {
            timeLabel.text = _remainTime.ToString();
        }
    }

    private void Remove()
    {
        if (_removeWindow != null)
        {
            System.Action remove = _removeWindow;
            _removeWindow = null;
            remove();
        }
    }

    void OnDestroy()
    {
        // Closing by handle destroys the view without any handler; this stops its timer from
        // firing on.
        StopTimer();
    }
}
