/*
 * Turns the Zhidian SDK's JSON callback strings into calls on the game's callback. Each message
 * carries a callbackType and an integer code. The switch routes init, login, logout and pay to
 * handlers that read the code and call success, cancel or error. Unknown types are logged and
 * dropped.
 */
using UnityEngine;
using System.Collections.Generic;
using MiniJSON;

public class ZhidianCallbackMessage : MonoBehaviour
{
    /// <summary>
    /// Set by ZhidianServiceProvider.Init when it adds this component; the handlers call it without
    /// a null check.
    /// </summary>
    public IServiceProviderCallback callback;
    public ZhidianConfig zhidianConfig = ZhidianConfig.configInit();
    public void OnZhidianSdkCallback(string jsonstr)
    {
        log("CallbackMessage received");
        var dict = Json.Deserialize(jsonstr) as Dictionary<string, object>;
        var callbackType = dict["callbackType"] as string;
        // MiniJSON returns whole numbers as Int64, so the value is unboxed as Int64 before it is
        // narrowed to int.
        var code = (int)(System.Int64)dict["code"];
        log("callbackType: " + callbackType + "   code: " + code);

        switch (callbackType)
        {
            case "onInitComplete":
                {
                    OnInitResult(code);
                    break;
                }
            //FinishLoginCallback回调
            case "onFinishLogin":
                {
                    // Login messages must carry uid and sid strings in addition to the code.
                    var uid = (string)dict["uid"];
                    var sid = (string)dict["sid"];
                    OnLoginResult(code, uid, sid);
                    break;
                }
            //平台注销状态
            case "onFinishLogout":
                {
                    OnLogoutResult(code);
                    break;
                }
            //FinishPayCallback回调
            case "onFinishPay":
                {
                    OnPayCallback(code);
                    break;
                }  
        }     
    }

    private void OnInitResult(int code)
    {
        // Only code 0 reaches callback.OnInitSuccess; any other code is only logged.
        log(string.Format("CallbackMessage - OnInitResult: code={0}", code));
        //code：0成功 1失败
        if (code == 0)
        {
            log("init succeeded");

            /// 将Zhidian.init 成功的回调结果通知给ServiceProvider
            callback.OnInitSuccess();
        }
        else
        {
            log(string.Format("Failed initing game sdk, code={0}", code));
        }
    }

    //code：0成功 1取消 2注销 -1登录异常
    private void OnLoginResult(int code, string uid, string sid)
    {
        log(string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}", code, uid));    
        // Unity's SendMessage offers the full result, including sid, to any setMessage method on
        // components of this GameObject.
        SendMessage("setMessage", string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}, sid={2}", code, uid, sid));

        // code=-1代表登录失败，code=0代表登录成功
        if (0 == code)
        {
            // 将access_token作为Token传到后端服务器
            callback.OnLoginSuccess(sid, uid);          

        }else if (1 == code) //取消登录
        {
            log("login UI exit, back to game UI");
            callback.OnLoginCancle();
        }
        //catch inside error.
        else
        {

            // Every code other than 0 and 1, including 2 and -1, is treated as a login error.
            log(string.Format("Failed login, code={0}, uid={1}", code, uid));
            callback.OnLoginError();
        }
    }
    
    //平台注销状态
    private void OnLogoutResult(int code)
    {

        // On code 0 the game callback is told of the logout, and a message box then asks the user
        // to re-enter, with the relogin handler on OK. Other codes are only logged.
        if (0 == code)
        {
            callback.OnLogout();
            //提示登录用户已经注销
            WindowManager.showMessageBox(I18nMessagesManager.gettext("登录用户已注销，请重新进入游戏。"), new WindowManager.CallBackOkHandler(ExitGameScript.Instance.HanderRelogin), false, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL);

        }
        else
        { 
    
            log("logout error");

        }
    }

    private void OnPayCallback(int code)
    {
        log(string.Format("CallbackMessage - OnPayCallback: code={0}", code));
        // 0 is success and 1 is failure; any other code, such as 2, is reported as a cancel.
        switch (code)
        {
            // 0:支付成功 1:支付失败 2:支付取消
            case 0:
                {
                    log(string.Format("========== THE PAY SUCCESS  =========="));
                   callback.OnPaySuccess();
                    break;
                }
            case 1:
                {
                    log(string.Format("========== THE PAY FAILURE ==========")); 
                   callback.OnPayError();
                    break;
                }
            default:
                {
                    log(string.Format("========== THE PAY CANCLE =========="));
                   callback.OnPayCancle();
                    break;
                }
        }
    }

    private void log(string msg)
    {
        GameDebuger.Log(msg);
    }
}
