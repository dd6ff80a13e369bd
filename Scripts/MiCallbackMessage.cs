/*
 * Receives SDK results as JSON strings, reads the callbackType and code fields, and routes each
 * result to a handler that turns the code into calls on the IServiceProviderCallback set by the
 * service provider. A code of 0 means success in every handler. Other codes are logged and mapped
 * to cancel or error calls, and logout results are only logged.
 */
using UnityEngine;
using System.Collections.Generic;

public class MiCallbackMessage : MonoBehaviour {

	public MiConfig miConfig=MiConfig.configInit();
	public IServiceProviderCallback callback;

	static Dictionary<string, int> codeMap;

	/// <summary>
	/// 小米SDK以json字符串的方式把SDK中返回的CP方法的调用信息回传给Unity，在这个方法中解析json字符串后，进行对应的回调方法处理
	/// </summary>
	/// <param name="jsonstr">Jsonstr.</param>
	public void OnMiSdkCallback(string jsonstr){
		LogMsg("CallbackMessage - OnMiSdkCallback message received");
		
		// If the JSON is not an object, jsonObject is null, and a missing key makes the indexer
		// throw. MiniJSON returns integers as long, so code must be unboxed as long before it is
		// narrowed to int.
		Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(jsonstr) as Dictionary<string, object>;
		string callbackType = jsonObject ["callbackType"] as string;
		int code = (int)(long)jsonObject ["code"];
		LogMsg("callbackType: " + callbackType + "   code: " + code);
		
		// A callbackType that matches no case is ignored.
		switch(callbackType){
		case "onInitComplete":
			OnInitResult(code);
			break;
		case "onFinishLogin":
			string uid=(string)jsonObject["uid"];
			string sid=(string)jsonObject["sid"];
			OnLoginResult(code, uid, sid);
			break;
		case "onFinishLogout":
			OnLogoutResult(code);
			break;
		case "onFinishPay":
			OnPayResult (code);
			break;
		}
	}
	
	private void OnInitResult(int code){
		LogMsg(string.Format("CallbackMessage - OnInitResult: code={0}", code));
		if(0==code){
			LogMsg("init succeeded");
			callback.OnInitSuccess();
		}else {
			LogMsg(string.Format("Failed initing game sdk, code={0}", code));
		}
	}
	
	private void OnLoginResult(int code, string uid, string sid) {
		LogMsg(string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}", code, uid));
		// SendMessage calls setMessage on every script on this GameObject, and Unity logs an error
		// if no script has that method.
		SendMessage("setMessage",string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}, sid={2}", code, uid, sid));
		if (0==code) {
			callback.OnLoginSuccess(sid, uid);
		}else if(-12==code){
			LogMsg("login UI exit, back to game UI");
			callback.OnLoginCancle();
		}else {
			LogMsg(string.Format("Failed login, code={0}", code));
			callback.OnLoginError();
		}
	}
	
	private void OnLogoutResult(int code) {
		LogMsg(string.Format("CallbackMessage - OnLogout: code={0}", code));
		if (0 == code) {
		} else {
			LogMsg(string.Format("unknown error: code={0}", code));
		}
	}
	
	void OnPayResult(int code){
		LogMsg(string.Format("CallbackMessage - OnPayCallback: code={0}", code));
		if(0==code){		
			LogMsg(string.Format("MiCallbackMessage - received order info: code={0}", code));
			LogMsg(string.Format("========== THE PAY SUCCESS  =========="));
			callback.OnPaySuccess();
		}else if(-18004==code||-12==code){
			LogMsg(string.Format("========== THE PAY FAILURE =========="));
			callback.OnPayError();
		}else{
			callback.OnPayCancle();
		}
	}
	
	void LogMsg(string msg){
        GameDebuger.Log(msg, true);
	}
}
