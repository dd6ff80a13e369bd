/*
 * Turns the SDK's JSON results into callback calls. Init, login and pay codes are mapped by
 * dedicated handlers, and an onGameExit message reports a logout and then exits the game.
 */
using UnityEngine;
using System.Collections.Generic;

public class NDCallbackMessage : MonoBehaviour {
	
	public IServiceProviderCallback callback;
	public NDConfig nDConfig=NDConfig.configInit();

	static Dictionary<string, int> codeMap;

	public void OnNd91SdkCallback(string jsonstr){//OnCallback方法由SDK进行的异步回调函数
		
		LogMsg("CallbackMessage - OnNd91SdkCallback message received");


		Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(jsonstr) as Dictionary<string, object>;
		string callbackType = jsonObject ["callbackType"] as string;
		// MiniJSON returns integers as long, so the value is unboxed as long before it is narrowed
		// to int. A missing callbackType or code key throws.
		int code = (int)(long)jsonObject ["code"];
		LogMsg("callbackType: "+callbackType+"   code: "+code);

		switch(callbackType){
		case "onInitComplete":
			OnInitResult(code);
			break;
		case "onFinishLogin":
			string uid=(string)jsonObject["uid"];
			string sid=(string)jsonObject["sid"];
			OnLoginResult(code, uid, sid);
			break;
		case "onFinishPay":
			OnPayCallback(code);
			break;
		case "onGameExit":
			OnGameExit ();
			break;
		}
	}
	void OnInitResult(int code){
		LogMsg(string.Format("CallbackMessage - OnInitResult: code={0}", code));
		if(0==code){
			LogMsg("init succeeded");
			callback.OnInitSuccess();
		}else {
			LogMsg(string.Format("Failed initing game sdk, code={0}", code));
		}
	}
	void OnLoginResult(int code, string uid, string sid) {
		LogMsg(string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}", code, uid));
		// SendMessage calls setMessage on every script on this GameObject, and Unity logs an error
		// if no script has that method.
		SendMessage("setMessage",string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}, sid={2}", code, uid, sid));
		if (0==code) {
			callback.OnLoginSuccess(sid,uid);
		}else if(-12==code){
			LogMsg("login UI exit, back to game UI");
			callback.OnLoginCancle();
		}else {
			LogMsg(string.Format("Failed login, code={0}, uid={1}", code, uid));			
			callback.OnLoginError();
		}
	}
	void OnPayCallback(int code){
		LogMsg(string.Format("CallbackMessage - OnPayCallback: code={0}", code));
		if(0==code){
			LogMsg(string.Format("========== THE PAY SUCCESS  =========="));
			callback.OnPaySuccess();
		}else{
			LogMsg(string.Format("========== THE PAY FAILURE =========="));
			callback.OnPayError();
		}
	}	
	
	void OnGameExit(){
		LogMsg ("OnGameExit");	
		// Listeners are notified through OnLogout before HanderExitGame starts the exit.
		callback.OnLogout ();
		ExitGameScript.Instance.HanderExitGame();
	}	
	
	/// <summary>
	/// write the Message Log.
	/// </summary>
	/// <param name="msg">Message.</param>
	void LogMsg(string msg){
        GameDebuger.Log(msg, true);
	}		
}
