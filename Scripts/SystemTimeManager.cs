/*
 * Keeps a game clock in Unix milliseconds, set from the server through UpdateTime and advanced by
 * 1000 each second by a System.Timers timer, and uses it to watch for a sped-up client. Setup must
 * run first: it seeds the clock and prepares a MonoTimer set up with 5f, which StartCheck only
 * plays once UpdateTime has stored a first server time. Each MonoTimer tick compares real elapsed
 * time between ticks, and each later server update compares local against server elapsed time.
 * Tripping either check stops checking, halts the player, logs out and shows a relogin prompt.
 * UpdateTime also runs daily reset work when the date changes.
 */
using System;
using UnityEngine;
using System.Timers;

//系统级别的时间管理
public class SystemTimeManager {
    private long time;
    private Timer timer;
    /// <summary>
    /// Date seen at the previous UpdateTime, so UpdateSignFunction can tell when the day has
    /// changed.
    /// </summary>
    private DateTime tempDateTime = DateTime.Now;
    private static readonly SystemTimeManager instance = new SystemTimeManager();
    private MonoTimer monoTimer;
    private static int MAX_SPEEDOVERCOUNT = 3;
    private static string CHECK_TIP = I18nMessagesManager.gettext("系统检测到您的网速较慢，或者使用了加速软件，请重新登陆");
    private static int MAX_SPEEDOVERCOUNT2 = 1;
    private static int MAX_SPEEDOVERCOUNT3 = 5;
    private int _speedOverCount;
    private long startTime;
    private int _checkTimeCount;
    /// <summary>
    /// Zero means there is no baseline yet. The next UpdateTime takes a new baseline and starts
    /// checking, and ShowOverSpeedTip sets it back to zero.
    /// </summary>
    private long lastLocalTime;
    private long lastServerTime;
    private int _speedOverCount2;
    private int _speedOverCount3;
    private int _lastPassCount;

    public static SystemTimeManager Instance {
        get { return instance; }
    }

    public void Setup() {
        DateTime locT = new DateTime(1970, 1, 1);
        long fd = locT.Ticks;
        // Milliseconds since the Unix epoch: the tick difference from 1970-01-01 divided by 10,000
        // ticks per millisecond.
        time = (DateTime.UtcNow.Ticks - fd) / TimeSpan.TicksPerMillisecond;
        timer = new Timer(1000);
        timer.Elapsed += new ElapsedEventHandler(OnTimeEvent);
        timer.Enabled = true;
        timer.Start();
        _speedOverCount = 0;

        monoTimer = TimerManager.GetTimer("SystemCheckTimer");
        monoTimer.Setup2Time(5f, OnMonoTimer);
            
    }

    private void StartCheck() {
        if (lastLocalTime != 0) {
            startTime = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;
            monoTimer.Play();
        }
    }

    public void Stop() {
        if(timer != null) {
            timer.Enabled = false;
            timer.Stop();
        }
    }

    private void OnTimeEvent(System.Object source, ElapsedEventArgs e) {
        // The Elapsed event is raised on a thread-pool thread. It keeps the clock moving between
        // server updates, which overwrite it.
        time += 1000;
    }

    private void OnMonoTimer() {
        if (XSocket.IsOnLink) {
            _checkTimeCount += 1;
        }
        long nowTime = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;
        long passTime = nowTime - startTime;
        // A gap under 4000 ms of real time between ticks counts as a strike, but only while
        // Time.timeScale is exactly 1. For example, three gaps of 2500 ms in a row raise the tip,
        // and any longer gap resets the count.
        if (passTime < 1000 * 4 && CheckSpeedUp()) {
            _speedOverCount += 1;
            GameDebuger.Log(I18nMessagesManager.gettext("检测加速时间=") + passTime,true);
            if (_speedOverCount >= MAX_SPEEDOVERCOUNT) {
                ShowOverSpeedTip();
                return;
            }
        } else {
            _speedOverCount = 0;
        }
        // This is not reached after the tip, and checking then stays stopped.
        startTime = nowTime;
    }
    
    private void ShowOverSpeedTip() {
        // Zeroing the baseline lets the next UpdateTime restart the checks through StartCheck.
        lastLocalTime = 0;
        monoTimer.Stop();
        HanderExitGame();
        WindowManager.showMessageBox(CHECK_TIP, ExitGameScript.Instance.HanderRelogin, false, WindowManager.WINDOW_LEVEL.TOP_LEVEL);
    }

    // 停止npc寻路、玩家移动
    // 为了断线过程中，不让玩家继续操作。
    public void HanderExitGame() {
        MissionGuidePathFinder.Instance.ClearNpcPath();
        GameObject playerView = WorldManager.Instance.GetHeroView();
        if (playerView != null) {
            playerView.GetComponent<PlayerView>().StopAndIdle();
        }
        NpcView.EnableTrigger = false;
        XSocketMsgSyn.CheckConnected = false;
        if (XSocket.IsOnLink) {
            ServiceRequestAction.requestServer(com.obrevel.xy.services.PlayerService.logout(), string.Empty, null);
        }
        
    }

    public void UpdateTime(long newTime) {
        time = newTime;
        if (lastLocalTime == 0) {
            lastLocalTime = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;
            lastServerTime = newTime;
            StartCheck();
        } else {
            // The comparison runs only while the tick timer is playing and timeScale is 1.
            if (monoTimer.isPlaying && CheckSpeedUp()) {
                CheckLocalAndServerTime(newTime);
            }
        }
        UpdateSignFunction();
    }

    private bool CheckSpeedUp() {
        if (Time.timeScale == 1f) {
            return true;
        }
        return false;
    }

    private void CheckLocalAndServerTime(long newServerTime) {
        // Ticks counted while linked since the last completed comparison.
        int passCount = _checkTimeCount - _lastPassCount;
        Debug.Log("passCount=" + passCount);
        long passLocalCheckTime = DateTime.UtcNow.Ticks/TimeSpan.TicksPerMillisecond - startTime;
        Debug.Log("passLocalCheckTime = " + passLocalCheckTime);
        long passLocalTime = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond - lastLocalTime;
        long passServerTime = newServerTime - lastServerTime;
        long difTime = passLocalTime - passServerTime;
        Debug.Log("CheckLocalAndServerTime passLocalTime=" + passLocalTime + " passServerTime=" + passServerTime + " difTime=" + difTime);
        // Lenient check: it needs more than 13 ticks and a drift over 10 s, five times in a row.
        // For example, 80000 ms local against 68000 ms server gives a difTime of 12000 and counts
        // one strike.
        if (passCount > 13 && difTime > 10000) {
            _speedOverCount3 += 1;
            GameDebuger.Log(I18nMessagesManager.gettext("检测容错性加速passcount=") + passCount + " difTime=" + difTime, true);
            if (_speedOverCount3 >= MAX_SPEEDOVERCOUNT3) {
                ShowOverSpeedTip();
                return;
            }
        } else {
            _speedOverCount3 = 0;
        }
        // Strict check: more than 18 ticks and a drift over 40 s triggers at once, since the limit
        // is 1.
        if (passCount > 18 && difTime > 40000) {
            _speedOverCount2 += 1;
            GameDebuger.Log(I18nMessagesManager.gettext("检测加速passcount=") + passCount + " difTime=" + difTime, true);
            if (_speedOverCount2 >= MAX_SPEEDOVERCOUNT2) {
                ShowOverSpeedTip();
                return;
            }
        } else {
            _speedOverCount2 = 0;
        }
        // The baselines move forward only when neither check has triggered.
        lastLocalTime = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;
        lastServerTime = newServerTime;
        _lastPassCount = _checkTimeCount;
    }
    private void UpdateSignFunction() {
        DateTime nowTime = GetDateTime();
        // Compares calendar dates, so crossing midnight gives 1 even if only seconds have passed.
        int dif = (nowTime.Date - tempDateTime.Date).Days;
        if (dif >= 1) {
            LoginManager.Instance.CallBackReLogin();
            ProxySignBoardModule.Open(false);
            //清空答题次数
            PlayerModel.Instance.GetPlayer().gameOverTimes = 0;
            PlayerModel.Instance.GetPlayer().gameOnHookDto.lastAutoGameTimes = 0;
        }
        // This is updated on every call, so the reset runs once per date change.
        tempDateTime = GetDateTime();
    }

    public DateTime GetDateTime() {
        return DateUtil.getDateTime(time);
    }

    public long GetUTCTimeStamp() {
        return time;
    }


}
