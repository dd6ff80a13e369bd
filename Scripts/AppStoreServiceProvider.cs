/*
 * Connects the game's service-provider interface to an iOS login SDK through the iOSUtility native
 * wrappers. AppStoreServiceProvider takes its flags and SDK settings from the one shared
 * AppStoreConfig instance, which AppStoreCallbackMessage also holds. Init must run first: it
 * attaches AppStoreCallbackMessage to the object named "Main Camera", stores the game's callback
 * there and starts the native SDK. Login opens the native login view, and the result comes back
 * into OnAppStoreSdkLoginCallback, which passes the sid and gameUserId to the callback and closes
 * that view. Exit releases the native side through iOSUtility.Dispose.
 */
using System.Collections.Generic;
using UnityEngine;

#region 业务类

public class AppStoreConfig : PlatformCommonInfo
{
    /// <summary>
    /// Shared instance made on the first configInit call; later calls return it, so a change to its
    /// fields is seen by every holder.
    /// </summary>
    public static AppStoreConfig appStoreConfig;
    //==========需要配置==========
    public int cpid = 1;                        // CPID
    public int gameid = 557132;                 // gameid
    /// <summary>
    /// Evaluated when the instance is constructed, so the text in effect at the first configInit
    /// call is the one later sent to the SDK.
    /// </summary>
    public string gamename = I18nMessagesManager.gettext("测试服");      // 游戏名

    //==========可选配置==========
    public int serverid = 1879;                 // 游戏自己的服务器ID
    public int appId = 0;
    public string appKey = "YOUR_APP_KEY";
    public int debugMode = 1;                   // 调试模式，0不开启调试 1开启调试
    /// <summary>
    /// Sent to the native SDK as its screenOrientation argument.
    /// </summary>
    public int orientation = 1;                 // 横向(1) 1:横屏(左边是Home 键) 竖向(2)
    //===========================

    public AppStoreConfig()
    {
        // comefrom is inherited from PlatformCommonInfo and is the value GetComeFrom reports.
        comefrom = "appstore";

        paymentScreenLock = false;
    }

    /// <summary>
    /// Lazy creation: the instance first exists when this is called, which includes the field
    /// initializers of AppStoreCallbackMessage and AppStoreServiceProvider.
    /// </summary>
    public static AppStoreConfig configInit()
    {
        if (appStoreConfig == null)
        {
            appStoreConfig = new AppStoreConfig();
        }
        return appStoreConfig;
    }

}
#endregion

#region 自定义消息体
/// <summary>
/// Receives native SDK results on the GameObject it is attached to and forwards them to callback,
/// which Init sets when it adds this component.
/// </summary>
public class AppStoreCallbackMessage : MonoBehaviour
{
    public IServiceProviderCallback callback;
    public AppStoreConfig appStoreConfig = AppStoreConfig.configInit();

    // 登录回调
    private void OnAppStoreSdkLoginCallback(string jsonString)
    {
        GameDebuger.Log("CallbackMessage - OnAppStoreSdkCallback message received", true);

        //JSON 对象解析------------------------
        Dictionary<string, object> dataObject = MiniJSON.Json.Deserialize(jsonString) as Dictionary<string, object>;
        // The as casts give null when a value is not a string, for example a number, which
        // MiniJSON turns into long or double.
        string token = dataObject["sid"] as string;
        string userId = dataObject["gameUserId"] as string;

        GameDebuger.Log(string.Format("CallbackMessage - OnLoginResult: uid={0}", userId), true);
        
        // Unity's SendMessage calls setMessage on every script on this same GameObject; with the
        // default options it logs an error when none has that method.
        SendMessage("setMessage", string.Format("CallbackMessage - OnLoginResult: uid={0}, sid={1}", userId, token));

        // The game is told of the login before the native login view is closed.
        callback.OnLoginSuccess(token, userId);

        // backto our screen
        iOSUtility.CloseLoginView();
    }

    // 初始化回调
    private void OnAppStoreSdkInitCallback()
    {
        Debug.Log("OnAppStoreSdkInitCallback");
        // callback is only set by Init, so a component added any other way has a null callback
        // here.
        callback.OnInitSuccess();
    }

}
#endregion

#region 插件类
public class AppStoreGameSdk
{
    // 初始化sdk
    public static void initSdk(int debugMode, int screenOrientation, int cpId, int gameId, string gameName, string loginUrl)
    {
        Debug.LogWarning("AppStoreGameSdk initSdk...");
        // Settings reach native code only on an iPhone player; on other platforms iOSUtility
        // ignores the call.
        iOSUtility.InitSdk(debugMode, screenOrientation, cpId, gameId, gameName, loginUrl);
    }

    // 登录
    public static void login()
    {
        Debug.LogWarning("AppStoreGameSdk login...");
        // The login result is not returned here; it arrives later through AppStoreCallbackMessage.
        iOSUtility.Login();
    }

    // 注销（与 login 成对出现即可）
    public static void logout()
    {

    }

    /// <summary>
    /// 支付
    /// </summary>
    /// <param name="payAmount">金额 单位元</param>
    /// <param name="roleId">角色id</param>
    /// <param name="roleName">角色名</param>
    /// <param name="roleGrade">等级</param>
    /// <param name="serverNum">区服id</param>
    /// <param name="serverName">区服名</param>
    public static void pay(
        int payAmount,
        string roleId, string roleName, int roleGrade,
        int serverNum, string serverName)
    {
    }

    // 显示悬浮窗
    public static void showWidget()
    {
    }

    // 隐藏悬浮窗
    public static void hideWidget()
    {
    }

    /// <summary>
    /// 显示账户管理界面
    /// </summary>
    public static void accountManager()
    {
    }

    // Native代码，暂停
    public static void gameApplicationPause()
    {
    }

    // Native代码，恢复
    public static void gameApplicationResume()
    {
    }

    public static void exit()
    {
        Debug.LogWarning("AppStoreGameSdk exit...");
        // Releases the native side on iPhone players only.
        iOSUtility.Dispose();
    }
}
#endregion

#region 插件接口实现

public class AppStoreServiceProvider : IServiceProvider
{
    public AppStoreConfig appStoreConfig = AppStoreConfig.configInit();

    public string GetComeFrom()
    {
        return appStoreConfig.comefrom;
    }

    public string GetMetaData()
    {
        // Only an empty string skips the lookup. A null metaData is passed on to
        // ObrevelSdk.getMetaData.
        if (appStoreConfig.metaData != string.Empty)
        {
            return ObrevelSdk.getMetaData(appStoreConfig.metaData);
        }
        return string.Empty;
    }

    public bool IsLoginBtnRemains()
    {
        return appStoreConfig.loginBtnRemains;
    }

    public bool IsAccountManagement()
    {
        return appStoreConfig.accountManagement;
    }

    public bool IsSuspendedWizard()
    {
        return appStoreConfig.suspendedWizard;
    }

    public bool IsWizardApplication()
    {
        return appStoreConfig.wizardApplication;
    }

    public bool IsLogoutOnServerReturnList()
    {
        return appStoreConfig.logoutOnServerReturnList;
    }

    public bool IsLogoutOperating()
    {
        return appStoreConfig.logoutOperating;
    }
    public bool IsGameUpgrade()
    {
        return appStoreConfig.gameUpgrade;
    }

    public bool IsPaymentScreenLock()
    {
        return appStoreConfig.paymentScreenLock;
    }

    //初始化（进游戏时调用）
    public void Init(IServiceProviderCallback callback)
    {
        Debug.LogWarning("AppStoreServiceProvider Init...");
        // GameObject.Find returns null when no active object has this name; the SDK is then still
        // started, but no component is there to receive its results.
        GameObject MainCamera = GameObject.Find("Main Camera");
        // The check keeps a repeated Init from adding a second component, so the callback from the
        // first Init stays in place.
        if (MainCamera != null && MainCamera.GetComponent<AppStoreCallbackMessage>() == null)
        {
            AppStoreCallbackMessage callbackComp = MainCamera.AddComponent<AppStoreCallbackMessage>();
            callbackComp.callback = callback;
        }
        // Argument order must match _InitSdk in iOSUtility: debugMode, orientation, cpid, gameid,
        // gamename, then the login page address.
        AppStoreGameSdk.initSdk(appStoreConfig.debugMode, appStoreConfig.orientation, appStoreConfig.cpid, appStoreConfig.gameid, appStoreConfig.gamename,
            "http://m.game-portal.example/account_ios/tsjj.html");
    }

    //登陆
    public void Login()
    {
        AppStoreGameSdk.login();
    }

    //退出（需要与 login 对出现）
    public void Logout()
    {
        AppStoreGameSdk.logout();
    }

    //账号管理
    public void AccountManager()
    {
    }

    //显示悬浮窗
    public void ShowWidget()
    {
    }

    //隐藏悬浮窗
    public void HideWidget()
    {
    }

    // 充值
    public void Charge(ChargeInfo info)
    {
    }

    //暂停游戏
    public void GameApplicationPause()
    {
        AppStoreGameSdk.gameApplicationPause();
    }

    //恢复游戏
    public void GameApplicationResume()
    {
        AppStoreGameSdk.gameApplicationResume();
    }

    //游戏退出
    public void Exit()
    {
        AppStoreGameSdk.exit();
    }

}
#endregion
