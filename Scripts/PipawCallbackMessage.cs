/*
 * Turns JSON result messages from the platform SDK into calls on the game's
 * IServiceProviderCallback. OnPipawSdkCallback parses the string, reads callbackType and code, and
 * routes to a handler that maps the code to a success, cancel or error callback. An unmatched
 * callbackType is only logged. The callback field is set by the provider's Init when it adds this
 * component, and it must be in place before the first message arrives. On login success the
 * handler writes username and time into the shared PipawConfig singleton.
 */
using System.Collections.Generic;
using MiniJSON;
using UnityEngine;
public class PipawCallbackMessage : MonoBehaviour{
	
	public IServiceProviderCallback callback;
	public PipawConfig pipawConfig = PipawConfig.configInit();
	
	public void OnPipawSdkCallback(string jsonstr){
		
		log("CallbackMessage - OnPririviaSdkCallback message: jsonstr="+jsonstr);
		Dictionary<string,object> dic = Json.Deserialize(jsonstr) as Dictionary<string,object>;
		// A missing key throws KeyNotFoundException. A payload that is not a JSON object leaves
		// dic null and throws here.
		string callbackType = (string)dic["callbackType"];
		// MiniJSON returns integer numbers as boxed long, so the value is unboxed as long first.
		// Unboxing it straight to int would throw InvalidCastException.
		int code = (int)(long)dic["code"];
		log("callbackType: "+callbackType+"   code: "+code);
		
		switch (callbackType) {
			case "onInitComplete":
				OnInitResult(code);
				break;
			case "onFinishLogin":
				string uid = (string)dic["uid"];
				string sid = (string)dic["sid"];
				string uname = (string)dic["username"];
				string time = (string)dic["time"];
				OnLoginResult(code, uid, sid,uname, time);
				break;
			case "onFinishPay":
				OnPayCallback(code);
				break;
			case "onGameExit":
				// onGameExit triggers logout whatever code it carries.
				callback.OnLogout();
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
	
	private void OnLoginResult(int code, string uid, string sid, string username, string time)
	{
		log(string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}, sid={2}", code, uid, sid));
		SendMessage("setMessage",string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}, sid={2}", code, uid, sid));
		if (code == 2001)
		{
			// Stored before OnLoginSuccess, so handlers that read the shared config see this
			// login's values.
			pipawConfig.username = username;
			pipawConfig.time = time;

			callback.OnLoginSuccess(sid, uid);
		}
		else if (code == 2000) {
			log("login UI exit, back to game UI");
			callback.OnLoginCancle();
		}
		else
		{
			log(string.Format("Failed login, code={0}, uid={1}, sid={2}", code, uid, sid));
			callback.OnLoginError();
		}
	}
	void OnPayCallback(int code) {
		log(string.Format("CallbackMessage - OnPayCallback: code={0}", code));
		if (code == 1001)//Succeeded in payment.
		{
			log( string.Format("========== THE PAY SUCCESS  =========="));
			callback.OnPaySuccess();
		}
		else if (code == 1000) {
			log( string.Format("========== THE PAY CANCLE =========="));
			callback.OnPayCancle();
		}
		else
		{
			log( string.Format("========== THE PAY FAILURE =========="));
			callback.OnPayError();
		}
	}
	
	private void log(string msg){
		GameDebuger.Log(msg, true);
	}
		
	
	
}
