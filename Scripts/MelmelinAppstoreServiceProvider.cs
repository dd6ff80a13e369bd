/*
 * Handles iOS login and logout through either the App Store account SDK (mode 0) or a Facebook SDK
 * (mode 1), chosen by _loginMode. The constructor loads the config, creates the Facebook SDK and
 * applies mode 0. Init wires the caller's callback into a component on the main camera and into
 * the Facebook SDK, then starts the account SDK and the ad trackers. Login and Logout branch on
 * the current mode, so setLginMode must be called before them to switch paths. Charge does
 * nothing. iOSAdSdk wraps native ad-tracking calls, most of which run only in the iPhone player.
 */
using System.Runtime.InteropServices;
using UnityEngine;
/**
 * iOS 登录服务
 * 
 * */
public class MelmelinAppstoreServiceProvider : BaseIServiceProvider, IServiceProvider
{
    private int _loginMode = 0;//默认为账号模式登录
    public MelmelinAppstoreConfig config;
    private ChargeInfo payInfo = new ChargeInfo();
    private string channelPay = "";
    private MelmelinAndroidGameSdk melmelinAndroidGameSdk;

    private FacebookAppstoreGameSdk facebookGameSdk;

    public MelmelinAppstoreServiceProvider()
    {
        platformCommonInfo = MelmelinAppstoreConfig.configInit();
        config = platformCommonInfo as MelmelinAppstoreConfig;

        facebookGameSdk = new FacebookAppstoreGameSdk();
        
        setLginMode(_loginMode);
    }


    /// <summary>
    /// Modes 0 and 1 choose the object exposed through baseIGameSdk. Any other value leaves
    /// baseIGameSdk unchanged, but Login and Logout still take the Facebook path because they only
    /// test for 0. Mode 1 also sets config.logoutOperating, and switching back to 0 does not reset
    /// it.
    /// </summary>
    public void setLginMode(int loginMode)
    {
        _loginMode = loginMode;
        if (_loginMode == 0)//默认为账号模式登录
        {
            baseIGameSdk = melmelinAndroidGameSdk;
            GameDebuger.Log("MelmelinAndroidServiceProvider baoyukk ###");
        }
        else if (_loginMode == 1)
        {
            baseIGameSdk = facebookGameSdk;
            GameDebuger.Log("MelmelinAndroidServiceProvider facebookdd ###");
            config.logoutOperating = true;
        }

    }

    public int getLginMode()
    {
        return _loginMode;
    }

    public override string GetComeFrom()
    {
        return config.comefrom;
    }

    public override void Init(IServiceProviderCallback callback)
    {
        GameDebuger.Log("MelmelinAppstoreServiceProvider Init...");

        GameObject mainCamera = GameObject.Find("Main Camera");
        // The callback component is added only once. If the camera already has one, it keeps its
        // earlier callback. If no object named "Main Camera" exists, no component is added.
        if (mainCamera != null && mainCamera.GetComponent<AppStoreCallbackMessage>() == null)
        {
            AppStoreCallbackMessage messageObj = mainCamera.AddComponent<AppStoreCallbackMessage>();
            messageObj.callback = callback;
        }
        AppStoreGameSdk.initSdk(config.debugMode, config.orientation, config.cpid, config.gameid, config.appGameName, "http://m.portal.example/account_ios/tsjj.html");
        // The Facebook SDK gets the same callback, so both login paths report to one caller.
        facebookGameSdk.callback = callback;
        facebookGameSdk.initSDK();

        //初始化广告平台
        iOSAdSdk.PartytrackStart(0, "PARTYTRACK_APP_KEY");
        // PartytrackStart, just above, runs on every platform. This call and the next do nothing
        // outside the iPhone player.
        iOSAdSdk.ACTReporterStart();
        iOSAdSdk.GocpaTrackerStart("GOCPA_APP_ID", "GOCPA_ADVERTISER_ID", false);
    }

    public void Login()
    {
        // Any mode other than 0 logs in through Facebook.
        if (_loginMode == 0)
        {
            AppStoreGameSdk.login();
        }
        else
        {
            facebookGameSdk.login();
        }
    }

    public void Logout()
    {
        if (_loginMode == 0)
        {
            AppStoreGameSdk.logout();
            // Account-mode logout also ends an open Facebook session, so one does not remain after
            // switching modes.
            if (FB.IsLoggedIn)
            {
                FB.Logout();
            }
        }
        else
        {
            facebookGameSdk.logout();
        }
    }

    public override void Charge(ChargeInfo info)
    {
    }
}

/// <summary>
/// Static wrappers around native functions linked into the iOS binary through "__Internal". The
/// float results of the native calls are discarded.
/// </summary>
public class iOSAdSdk
{
    [DllImport("__Internal")]
    private static extern float GocpaTrackerStart_(string app_id, string advertiserId, bool referral);
    [DllImport("__Internal")]
    private static extern float ACTReporterStart_();

    //------------宏功力广告
    public static void GocpaTrackerStart(string app_id, string advertiserId, bool referral)
    {
        // "__Internal" entry points exist only in the iOS player build, so the call is skipped on
        // every other platform.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            GameDebuger.Log(string.Format("GocpaTrackerStart app_id={0} advertiserId={1} referral={2}", app_id, advertiserId, referral));
            GocpaTrackerStart_(app_id, advertiserId, referral);
        }
    }

    public static void ACTReporterStart()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            GameDebuger.Log("ACTReporterStart");
            ACTReporterStart_();
        }
    }

    /// <summary>
    /// Unlike the two wrappers above, this one has no platform check and calls Partytrack.start
    /// wherever it runs.
    /// </summary>
    public static void PartytrackStart(int app_id, string app_key)
    {
        GameDebuger.Log(string.Format("PartytrackStart app_id={0}", app_id));
        Partytrack.start(app_id, app_key);
    }
}
