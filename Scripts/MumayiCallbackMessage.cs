/*
 * Parses the SDK's JSON results and routes them by callbackType to handlers that turn the result
 * code into calls on the callback supplied by MumayiServiceProvider. A code of 0 means success. A
 * code of 1 is a cancel for login but an error for pay, and login code 2 reports a logout and
 * starts a relogin.
 */
using UnityEngine;
using System.Collections.Generic;

public class MumayiCallbackMessage : MonoBehaviour {
	
	public IServiceProviderCallback callback;
	public MumayiConfig mumayiConfig=MumayiConfig.configInit();

	static Dictionary<string, int> codeMap;

	public void OnMumayiSdkCallback(string jsonstr){//OnCallback方法由SDK进行的异步回调函数
		log ("CallbackMessage received");

		Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(jsonstr) as Dictionary<string, object>;
		string  callbackType = jsonObject ["callbackType"] as string;
		// MiniJSON returns integers as long, so the boxed value is unboxed as long before it is
		// narrowed to int. A missing key throws.
		int code = (int)(long)jsonObject ["code"];
		log("callbackType: "+callbackType+"   code: "+code);
		switch(callbackType){
		case "onInitComplete":
			OnInitResult (code);
			break;
		case "onFinishLogin":
			string uid = (string)jsonObject ["uid"];
			string tokenLogin = (string)jsonObject ["token"];
			OnLoginResult (code,uid,tokenLogin);
			break;
		case "onFinishLogout":
			OnLogoutResult(code);
			break;
		case "onFinishPay":
			OnPayCallback (code);
			break;
		}
	}
	void OnInitResult(int code){
		log(string.Format("CallbackMessage - OnInitResult: code={0}", code));
		if(0==code){
			log("init succeeded");
			callback.OnInitSuccess();
		}else {
			log(string.Format("Failed initing game sdk, code={0}", code));
		}
	}
	void OnLoginResult(int code,string uid,string tokenLogin) {
		log(string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}", code, uid));
		// SendMessage calls setMessage on every script on this GameObject, and Unity logs an error
		// if no script has that method.
		SendMessage("setMessage",string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}, tokenLogin={2}", code, uid, tokenLogin));
		if (0==code) {
			callback.OnLoginSuccess(tokenLogin, uid);
		}else if(1==code){
			log("login UI exit, back to game UI");
			callback.OnLoginCancle();
		}else if(2==code){
			callback.OnLogout();			
            ExitGameScript.Instance.HanderRelogin();
		}else {
			log(string.Format("Failed login, code={0}, uid={1}", code, uid));			
			callback.OnLoginError();
		}
	}
	void OnLogoutResult(int code) {
		log (code + "");
		if (0 == code) {
			callback.OnLogout();
		} else {
			log("logout error");
		}
	}
	
	void OnPayCallback(int code){
		log(string.Format("CallbackMessage - OnPayCallback: code={0}", code));
		if(0==code){
			log(string.Format("========== THE PAY SUCCESS  =========="));
			callback.OnPaySuccess();
		}else if(1==code){
			log(string.Format("========== THE PAY FAILURE =========="));
			callback.OnPayError();
		}else{
			log(string.Format("========== THE PAY CANCLE =========="));
			callback.OnPayCancle();
		}
	}
	void log(string msg){
		GameDebuger.Log(msg, true);
	}		
}
