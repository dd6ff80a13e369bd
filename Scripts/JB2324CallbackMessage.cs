/*
 * Turns JSON result messages into IServiceProviderCallback calls. The message is parsed,
 * callbackType picks the init, login or payment handler, and each handler maps the numeric code to
 * success, cancel or error. JB2324ServiceProvider.Init sets callback when it adds this component
 * to Main Camera.
 */
using UnityEngine;
using MiniJSON;
using System.Collections.Generic;

//游戏基础回调接口实现
public class JB2324CallbackMessage : MonoBehaviour
{	
	public IServiceProviderCallback callback;
	public JB2324Config jB2324Config = JB2324Config.configInit();

	public void OnJB2324SdkCallback(string jsonstr)
	{
		log("CallbackMessage - OnJB2324SdkCallback message: jsonstr="+jsonstr);
		Dictionary<string,object> dict = Json.Deserialize(jsonstr) as Dictionary<string, object>;
		string callbackType = dict["callbackType"] as string;
		// MiniJSON yields whole numbers as long, so the value is unboxed as long before narrowing;
		// unboxing straight to int would throw. A message without callbackType or code throws
		// KeyNotFoundException.
		int code = (int)((long)dict["code"]);
		log("callbackType: "+callbackType+"   code: "+code);		

		// Any other callbackType is ignored.
		switch (callbackType)
		{
		case "onInitComplete":				
			OnInitResult(code);
			break;
		case "onFinishLogin":
			string uid = (string)dict["uid"];
			string sid = (string)dict["sid"];
			OnLoginResult( code,uid,sid );
			break;
		case "onFinishPayment":
			OnPayCallback( code );
			break;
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
		// SendMessage reaches setMessage on any script on this same GameObject.
		SendMessage("setMessage", string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}, sid={2}", code, uid, sid));

		// Code 0 is success, 1 is cancel and anything else is an error. sid fills the token slot,
		// the one FacebookGameSdk fills with FB.AccessToken.
		if ( code == 0 )
		{
			//事实此处返回的是sdk中的presessionid（psessionid）,这点和quick的sdk不一致
			callback.OnLoginSuccess( sid , uid);
		} else if ( code == 1 )
		{
			log("login UI exit, back to game UI");
			callback.OnLoginCancle();
		}else
		{
			log(string.Format("Failed login, code={0}, uid={1}, sid={2}", code, uid, sid));
			callback.OnLoginError();
		}
	}
	
	private void OnPayCallback( int code )
	{
		log(string.Format("CallbackMessage - OnPayCallback: code={0}", code));
		
		// Code 0 is success, 1 is failure, and any other value is reported as cancelled.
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
	void log(string msg)
	{
		GameDebuger.Log( msg , true );
	}
}
