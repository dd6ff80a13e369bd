using MiniJSON;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Receives the Yayawan SDK's replies (a JSON text with "callbackType" and an integer "code") on
/// the object YywServiceProvider.Init attached it to, and passes them to the game's callback.
/// Code 0 is success; a login also carries "uid" and "token".
/// </summary>
public class YywCallbackMessage : MonoBehaviour
{
	public IServiceProviderCallback callback;
	public void OnYywSdkCallback(string jsonstr)
	{
		log("CallbackMessage - OnYywSdkCallback message received");
		Dictionary<string, object> dictionary = Json.Deserialize(jsonstr) as Dictionary<string, object>;
		if (dictionary == null || callback == null)
		{
			return;
		}
		string callbackType = dictionary["callbackType"] as string;
		int code = (int)((long)dictionary["code"]);
		switch (callbackType)
		{
		case "onInitComplete":
			OnInitResult(code);
			break;
		case "onFinishLogin":
			OnLoginResult(code, dictionary.ContainsKey("uid") ? dictionary["uid"] as string : string.Empty,
				dictionary.ContainsKey("token") ? dictionary["token"] as string : string.Empty);
			break;
		case "onFinishLogout":
			callback.OnLogout();
			break;
		case "onFinishPay":
			OnPayResult(code);
			break;
		case "onGameExit":
			callback.OnLogout();
			break;
		}
	}

	private void OnInitResult(int code)
	{
		log(string.Format("CallbackMessage - OnInitResult: code={0}", code));
		if (code == 0)
		{
			callback.OnInitSuccess();
		}
		else
		{
			log(string.Format("Failed initing game sdk, code={0}", code));
		}
	}

	private void OnLoginResult(int code, string uid, string token)
	{
		log(string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}", code, uid));
		if (code == 0)
		{
			callback.OnLoginSuccess(token, uid);
		}
		else if (code == 1)
		{
			callback.OnLoginCancle();
		}
		else
		{
			callback.OnLoginError();
		}
	}

	private void OnPayResult(int code)
	{
		log(string.Format("CallbackMessage - OnPayResult: code={0}", code));
		if (code == 0)
		{
			callback.OnPaySuccess();
		}
		else
		{
			callback.OnPayError();
		}
	}

	private static void log(string msg)
	{
		GameDebuger.Log(msg, true);
	}
}
