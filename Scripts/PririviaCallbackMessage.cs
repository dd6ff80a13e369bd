/*
 * Routes JSON status strings to the game's IServiceProviderCallback. OnPririviaSdkCallback parses
 * the string with MiniJSON, reads callbackType and code, and calls the init, login or payment
 * handler; other types are only logged. PririviaServiceProvider.Init adds this component to Main
 * Camera and sets callback.
 */
using UnityEngine;
using System.Collections.Generic;

public class PririviaCallbackMessage : MonoBehaviour {

    public IServiceProviderCallback callback;

	public PririviaConfig pririviaConfig = PririviaConfig.configInit();
	
	public PririviaCallbackMessage()
	{
	}

	public void OnPririviaSdkCallback(string jsonstr)
	{
		log("CallbackMessage - OnPririviaSdkCallback message: jsonstr="+jsonstr);
		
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
			// uid and sid must be strings or null; a missing key throws KeyNotFoundException.
			string uid = (string)callbackParams["uid"];
			string sid = (string)callbackParams["sid"];
			OnLoginResult(code, uid, sid);
		}
		else if(callbackType == "onFinishPayment")
		{
			OnPayCallback(code);
		}
	}

	private void OnInitResult(int code)
    {
		log(string.Format("CallbackMessage - OnInitResult: code={0}", code));
        // Success here is 1, not 0 as in the other callback classes.
        if (code == 1)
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
            // Login also inverts the codes: 1 passes sid then uid, 0 means the user closed the
            // login UI, and anything else is an error.
            if (code == 1)
            {
					callback.OnLoginSuccess(sid,uid);
            }
			else if (code == 0)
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
	


    private void OnPayCallback(int code)
    {
		log(string.Format("CallbackMessage - OnPayCallback: code={0}", code));
        // Pay goes back to 0 for success, so what a code means depends on callbackType.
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
			callback.OnPayError();
        }
    }
	
	private void log(string msg)
	{
		GameDebuger.Log(msg, true);
	}
}
