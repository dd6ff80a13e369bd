/*
 * Routes JSON status strings to the game's IServiceProviderCallback. OnHuaweiSdkCallback parses
 * the string with MiniJSON, reads callbackType and code, and calls the init, login, payment or
 * logout handler; other types are only logged. Payment results arrive as onFinishPayment, not
 * onFinishPay. The callback field must be assigned before a payload arrives, since the handlers
 * call into it.
 */
using UnityEngine;
using System.Collections.Generic;



public class HuaweiCallbackMessage : MonoBehaviour {

    public IServiceProviderCallback callback;

	public HuaweiConfig huaweiConfig = HuaweiConfig.configInit();
	
	public HuaweiCallbackMessage()
	{
	}

	public void OnHuaweiSdkCallback(string jsonstr)
	{
		log("CallbackMessage - OnHuaweiSdkCallback message: jsonstr="+jsonstr);

		Dictionary<string, object> callbackParams = MiniJSON.Json.Deserialize(jsonstr) as Dictionary<string, object>;
		string callbackType = callbackParams["callbackType"] as string;
		// The code must be boxed as a long; it is unboxed and then narrowed, since a direct int
		// unbox would throw InvalidCastException.
		int code = (int)((long)callbackParams["code"]);

		log("callbackType: "+callbackType+"   code: "+code);

		if(callbackType == "onInitComplete")
		{
			OnInitResult(code);
		}
		else if(callbackType == "onFinishLogin")
		{
			string uid = (string)callbackParams["uid"];
			string sid = (string)callbackParams["sid"];
			OnLoginResult(code, uid, sid);
		}
		else if(callbackType == "onFinishPayment")
		{
			OnPayCallback(code);
		}
		else if(callbackType == "onFinishLogout")
		{
			// Logout payloads must carry a msg key: a missing key throws KeyNotFoundException, and
			// a number throws InvalidCastException.
			string msg = (string)callbackParams["msg"];
			OnLogoutResult(code, msg);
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
            SendMessage("setMessage", string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}, sid={2}", code, uid, sid));
            if (code == 0)
            {
					// Code 0 passes sid, then uid; 1 is cancel, and anything else is an error.
					callback.OnLoginSuccess(sid,uid);
            }
			else if (code == 1)
			{
				log("login UI exit, back to game UI");
				callback.OnLoginCancle();
			}
            else
            {
				log(string.Format("Failed login, code={0}, uid={1}, sid={2}", code, uid, sid));
				callback.OnLoginError();
            }
    }
	
	private void OnLogoutResult(int code, string msg)
    {
		// There is no code check here: every onFinishLogout payload reports OnLogout, and the log
		// line comes after the call.
		callback.OnLogout();
		log(string.Format("CallbackMessage - OnLogoutResult: code={0}", code));
    }
	
	private void OnPayCallback(int code)
    {
		log(string.Format("CallbackMessage - OnPayCallback: code={0}", code));
        // 0 is success, 1 is failure, and any other code reports OnPayCancle.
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
