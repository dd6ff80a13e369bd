/*
 * Decodes JSON SDK results and turns them into IServiceProviderCallback calls chosen by
 * callbackType and code; unknown types are only logged. The callback field is set by the
 * provider's Init and must be in place before the first message. Login also echoes its result
 * through SendMessage to other components on the same GameObject.
 */
using System.Collections.Generic;
using MiniJSON;
using UnityEngine;
public class SamsungCallbackMessage : MonoBehaviour{
	
	public IServiceProviderCallback callback;
	public SamsungConfig samsungConfig = SamsungConfig.configInit();
	
	public void OnSamsungSdkCallback(string jsonstr){
		
		log("CallbackMessage - OnSamsungSdkCallback message: jsonstr="+jsonstr);
		Dictionary<string,object> dic = Json.Deserialize(jsonstr) as Dictionary<string,object>;
		string callbackType = (string)dic["callbackType"];
		// Unboxed as long first because MiniJSON stores integers as long.
		int code = (int)(long)dic["code"];
		log("callbackType: "+callbackType+"   code: "+code);
		
		switch(callbackType){
		case "onInitComplete":
			OnInitResult (code);
			break;
		case "onFinishLogin":
			string uid = (string)dic["uid"];
			string sid = (string)dic["sid"];
			OnLoginResult(code, uid, sid);
			break;
		case "onFinishPayment":
			OnPayCallback(code);
			break;
		case "onFinishLogout":	
			// A logout payload must carry msg; a missing key throws KeyNotFoundException.
			string cpmsg = (string)dic["msg"];	
			OnLogoutResult(code,cpmsg);			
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
		// Unity's SendMessage calls setMessage on every script on this GameObject, and logs an
		// error if none defines it.
		SendMessage("setMessage",string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}, sid={2}", code, uid, sid));
		if (code == 0)
		{
			callback.OnLoginSuccess(sid, uid);
		}
		else if (code == 1) {
			log("login UI exit, back to game UI");
			callback.OnLoginCancle();
		}
		else
		{
			log(string.Format("Failed login, code={0}, uid={1}, sid={2}", code, uid, sid));
			callback.OnLoginError();
		}
	}
	
	private void OnLogoutResult(int code,string msg)
	{
		log(string.Format("CallbackMessage - OnLogoutResult: code={0}", code));
		// Logout is reported whatever code and message arrive.
		callback.OnLogout();
	}
	
	void OnPayCallback(int code) {
		log(string.Format("CallbackMessage - OnPayCallback: code={0}", code));
		if (code == 0)//Succeeded in payment.
		{
			log( string.Format("========== THE PAY SUCCESS  =========="));
			callback.OnPaySuccess();
		}
		else if (code == 1){
			log( string.Format("========== THE PAY FAILURE =========="));
			callback.OnPayError();
		}
		else
		{
			log( string.Format("========== THE PAY CANCLE =========="));
			callback.OnPayCancle();
		}
	}
	
	private void log(string msg){
		GameDebuger.Log(msg, true);
	}
		
	
	
}
