/*
 * Routes JSON status strings to the game's IServiceProviderCallback. OnDkSdkCallback parses the
 * string with MiniJSON, reads callbackType and code, and an if-else chain picks the init, login,
 * logout or pay handler; other types are only logged. Success is code 0 for init, logout and pay,
 * but 1021 for login, where 1106 means cancel. DkServiceProvider.Init adds this component to Main
 * Camera and sets callback.
 */
using UnityEngine;
using System.Collections.Generic;

public class DkCallbackMessage : MonoBehaviour
{
    public IServiceProviderCallback callback;

    public DkConfig dkConfig = DkConfig.configInit();

    public DkCallbackMessage()
    {
    }

    public void OnDkSdkCallback(string jsonstr)
    {
        log("CallbackMessage - OnDkSdkCallback message: jsonstr=" + jsonstr);

        Dictionary<string, object> callbackParams = MiniJSON.Json.Deserialize(jsonstr) as Dictionary<string, object>;
        string callbackType = callbackParams["callbackType"] as string;
        // The boxed code must be a long; it is unboxed and then narrowed to int, since a direct
        // (int) unbox would throw InvalidCastException.
        int code = (int)((long)callbackParams["code"]);

        log("callbackType: " + callbackType + "   code: " + code);

        if (callbackType == "onInitComplete")
        {
            OnInitResult(code);
        }
        else if (callbackType == "onFinishLogin")
        {
            // uid and sid are read only for login; a missing key throws KeyNotFoundException
            // before OnLoginResult runs.
            string uid = (string)callbackParams["uid"];
            string sid = (string)callbackParams["sid"];
            OnLoginResult(code, uid, sid);
        }
        else if (callbackType == "onFinishLogout")
        {
            OnLogoutResult(code);
        }
        else if (callbackType == "onFinishPay")
        {
            OnPayResult(code);
        }
    }

    private void OnInitResult(int code)
    {
        log(string.Format("CallbackMessage - OnInitResult: code={0}", code));
        if (code == 0)
        {
            log("init succeeded");
            callback.OnInitSuccess();
        }
        else
        {
            log(string.Format("Failed initing game sdk, code={0}", code));
        }
    }

    private void OnLoginResult(int code, string uid, string sid)
    {
        log(string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}, sid={2}", code, uid, sid));
        SendMessage("setMessage", string.Format("CallbackMessage - OnLoginResult:code={0}, uid={1}, sid={2}", code, uid, sid));
        // Any code other than 1021 and 1106, 0 included, ends in OnLoginError.
        if (code == 1021)
        {
                callback.OnLoginSuccess(sid,uid);
        }
		else if (code == 1106)
		{
			log("login UI exit, back to game UI");
			callback.OnLoginCancle();
		}
        else
        {
			callback.OnLoginError();
        }
    }

    private void OnLogoutResult(int code)
    {
        log(string.Format("CallbackMessage - OnLogout: code={0}", code));
        if (code ==  0)
        {
            // OnLogout runs before the message box opens. The box's OK handler is bound to
            // ExitGameScript.Instance at this point, so that instance must already exist.
            callback.OnLogout();
            WindowManager.showMessageBox(I18nMessagesManager.gettext("登录用户已注销，请重新进入游戏。"), new WindowManager.CallBackOkHandler(ExitGameScript.Instance.HanderRelogin), false, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL);
        }
        else
        {
            log(string.Format("unknown error: code={0}", code));
        }
    }

    private void OnPayResult(int code)
    {
		log(string.Format("CallbackMessage - OnPayResult: code={0}", code));
        // There is no cancel branch: every non-zero pay code reports OnPayError.
        if (code == 0)
        {
			log(string.Format("DkCallbackMessage - received order info:code={0}", code));
			log(string.Format("========== THE PAY SUCCESS  =========="));
			callback.OnPaySuccess();
        }
        else
        {
			log(string.Format("DkCallbackMessage - received order info:code={0}", code));
			log(string.Format("========== THE PAY FAILURE =========="));
			callback.OnPayError();
        }
    }

    private void log(string msg)
    {
        GameDebuger.Log(msg, true);
    }

}
