/*
 * Wraps a channel SDK's Java class so that game code can call named static Java methods through
 * Unity's Android bridge. Subclasses set SDK_JAVA_CLASS in their constructors. Init, login, logout
 * and pay then go through callSdkApi, which opens the class, logs the arguments and invokes the
 * method named by apiName. The widget, account, pause, resume and exit hooks only log by default,
 * so a channel gets them only by overriding them.
 */
using UnityEngine;

public abstract class BaseIGameSdk {
    private string _sdk_java_class = string.Empty;
    protected BaseIGameSdk() {
    }

    /// <summary>
    /// Stays empty until a subclass constructor assigns it; while it is empty, callSdkApi makes no
    /// Java call and only logs.
    /// </summary>
    protected string SDK_JAVA_CLASS {
        get { return _sdk_java_class; }
        set { _sdk_java_class = value; }
    }

    /**
     * 游戏初始化
     */
    public virtual void initSDK(params object[] args) {
        callSdkApi("init", args);
    }

    /**
     * 登录
     */
    public virtual void login() {
        callSdkApi("login");
    }

    /**
     * 登录2
     */
    public virtual void login_vew(int itemID) {
        // Calls the same Java "login" method as login(), but with one int argument, so the Java
        // side must accept that signature.
        callSdkApi("login", itemID);
    }

    /**
     * 注销
     */
    public virtual void logout() {
        callSdkApi("logout");
    }

    /**
     * 支付
     */
    public virtual void pay(params object[] args) {
        callSdkApi("pay", args);
    }

    /**
     * 显示平台中心悬浮按钮
     */
    public virtual void showWidget() {
        log("showWidget Function: Channel does not provide an interface");
    }

    /**
     * 隐藏平台中心悬浮按钮
     */
    public virtual void hideWidget() {
        log("hideWidget Function: Channel does not provide an interface");
    }

    /**
     * 账号管理
     */
    public virtual void accountManager() {
        log("accountManager Function: Channel does not provide an interface");
    }

    /**
     * 应用从前台进入后台时调用此方法
     */
    public virtual void gameApplicationPause() {
        log("gameApplicationPause Function: Channel does not provide an interface");
    }

    /**
     * 应用从后台进入前台时调用此方法
     */
    public virtual void gameApplicationResume() {
        log("gameApplicationResume Function: Channel does not provide an interface");
    }

    /**
     * 退出游戏
     * 
     * 如果hasExitBox值为false，通过调用渠道的退出接口触发退出对话框或面板显示。
     * 如果hasExitBox值为true，继续向CPs请求数据完成退出游戏动作，不触发退出对话框或面板显示。
     */
    public virtual void exit() {
        log("exit Function: Channel does not provide an interface");
    }

    protected void callSdkApi(string apiName, params object[] args) {
        log("Unity3D " + apiName + " calling in BaseIGameSdk...");
        if (SDK_JAVA_CLASS != string.Empty) {
            // Only init and pay log the class name, which keeps the frequent calls' output short.
            if ((apiName == "init") || (apiName == "pay"))
                log("SDK_JAVA_CLASS : " + SDK_JAVA_CLASS.ToString());
            using (AndroidJavaClass jc = new AndroidJavaClass(SDK_JAVA_CLASS)) {
                foreach (object arg in args) {
                    log(arg.ToString());
                }
                // The method name and argument array pass through unchanged, and the Java side
                // must have a static method matching both.
                jc.CallStatic(apiName, args);
            }
        } else {
            log("SDK_JAVA_CLASS : NULL ... \n");         
        }
    }

    private void log(string msg) {
        GameDebuger.Log(msg);
    }
}
