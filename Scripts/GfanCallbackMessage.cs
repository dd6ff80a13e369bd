/*
 * Routes JSON status strings to the game's IServiceProviderCallback. OnGfanSdkCallback parses the
 * string with MiniJSON, reads callbackType and code, and calls the init, login, logout or pay
 * handler; other types are only logged. Code 0 means success everywhere, while 1 means cancel for
 * login but failure for pay. GfanServiceProvider.Init adds this component to Main Camera and sets
 * callback.
 */
using UnityEngine;
using System.Collections.Generic;



public class GfanCallbackMessage : MonoBehaviour {

	public IServiceProviderCallback callback;

	public GfanConfig gfanConfig = GfanConfig.configInit();
	
	public GfanCallbackMessage()
	{
	}

	public void OnGfanSdkCallback(string jsonstr)
	{
		log("CallbackMessage: jsonstr="+jsonstr);

		Dictionary<string, object> callbackParams = MiniJSON.Json.Deserialize(jsonstr) as Dictionary<string, object>;
		string callbackType = callbackParams["callbackType"] as string;
		// The code must arrive boxed as a long; unboxing it straight to int would throw
		// InvalidCastException.
		int code = (int)((long)callbackParams["code"]);
		
		log("callbackType: "+callbackType+"   code: "+code);

		if(callbackType == "onInitComplete")
		{
			OnInitResult(code);
		}
		else if(callbackType == "onFinishLogin")
		{
			string uid = (string)callbackParams["uid"];
			// Login carries the session value under token, not sid; a missing key throws
			// KeyNotFoundException.
			string token = (string)callbackParams["token"];
			OnLoginResult(code, uid, token);
		}
		else if(callbackType == "onFinishLogout")
		{
			OnLogoutResult(code);
		}
		else if(callbackType == "onFinishPay")
		{
			OnPayCallback(code);
		}
	}
	
	private void OnInitResult(int code)
	{
		log(string.Format("CallbackMessage - OnInitResult: code={0}", code));
		
		if(code == 0)
		{
			log("init succeeded");
			callback.OnInitSuccess();
		}
		else
		{
			log(string.Format("Failed initing game sdk, code={0}", code));
		}
	}
	
	private void OnLoginResult(int code, string uid, string tokenLogin)
	{
		log(string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}, tokenLogin={2}", code, uid, tokenLogin));
		SendMessage("setMessage", string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}, tokenLogin={2}", code, uid, tokenLogin));
		if (code == 0)
		{
				// The token is handed over as the session id, ahead of uid.
				callback.OnLoginSuccess(tokenLogin,uid);
		}
		else if (code == 1)
		{
			log("login UI exit, back to game UI");
			callback.OnLoginCancle();
		}

		else
		{
			log(string.Format("Failed login, code={0}, uid={1}, tokenLogin={2}", code, uid, tokenLogin));
			callback.OnLoginError();
		}
	}

	private void OnLogoutResult(int code)
	{
        log(code.ToString());
        if (code == 0)
        {
			// After OnLogout, a message box opens whose OK exits the game through
			// ExitGameScript.Instance, which must exist at this point; other codes only log.
			callback.OnLogout();
            WindowManager.showMessageBox(I18nMessagesManager.gettext("登录用户已注销，请重新进入游戏。"), new WindowManager.CallBackOkHandler(ExitGameScript.Instance.HanderExitGame), false, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL);
          
        }
        else
        {
            log("logout error");
           
        }
      
    }

	
	private void OnPayCallback(int code)
	{
		log(string.Format("CallbackMessage - OnPayCallback: code={0}", code));
		// Pay codes: 0 is success, 1 is failure, and anything else, for example 2 or -1, reports
		// OnPayCancle.
		if (code == 0)
		{
			log(string.Format("========== THE PAY SUCCESS  =========="));
			callback.OnPaySuccess();
		}
		else if (code == 1)
		{
			log(string.Format("========== THE PAY FAILURE =========="));
			callback.OnPayError();
		}
		else
		{
			log(string.Format("========== THE PAY CANCLE =========="));
			callback.OnPayCancle();
		}
	}
	
	private void log(string msg)
	{
		GameDebuger.Log(msg, true);
	}
}
