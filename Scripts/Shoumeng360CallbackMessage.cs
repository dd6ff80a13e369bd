/*
 * Parses JSON results from the SDK and routes each callbackType to a handler that maps its code
 * onto IServiceProviderCallback; unknown types are only logged. Login carries only a uid, so a
 * fixed sid string is passed on. A successful logout also opens a message box whose OK button runs
 * the relogin handler.
 */
using System.Collections.Generic;
using MiniJSON;
using UnityEngine;

public class Shoumeng360CallbackMessage : MonoBehaviour{
	
	public IServiceProviderCallback callback;
	public Shoumeng360Config shoumeng360Config = Shoumeng360Config.configInit();
	
	public void OnSm360SdkCallback(string jsonstr){
		
		log("CallbackMessage: jsonstr="+jsonstr);
		Dictionary<string,object> dic = Json.Deserialize(jsonstr) as Dictionary<string,object>;
		string callbackType = (string)dic["callbackType"];
		// Unboxed as long first, because MiniJSON parses integers to long.
		int code = (int)(long)dic["code"];
		log("callbackType: "+callbackType+"   code: "+code);
		
		switch(callbackType){
		case "onInitComplete":
			OnInitResult(code);
			break;
		case "onFinishLogin":
			string uid = (string)dic["uid"];
			
			OnLoginResult(code, uid);
			
			break;
		case "onFinishLogout":
			string msglogout = (string)dic["msg"];
			OnLogoutResult(code,msglogout);
			break;
		case "onFinishPay":
			OnPayCallback(code);			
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
	
	private void OnLoginResult(int code, string uid)
	{
		log(string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}", code, uid));
		// SendMessage reaches setMessage on any script on this GameObject; Unity logs an error if
		// none has it.
		SendMessage("setMessage",string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}", code, uid));
		if (code == 0)
		{
			// The SDK supplies no sid here, so the literal sid=null is sent in its place.
			callback.OnLoginSuccess("sid=null", uid);
		}
		else if (code == 1) {
			log("login UI exit, back to game UI");
			callback.OnLoginCancle();
		}
		else
		{
			log(string.Format("Failed login, code={0}, uid={1}", code, uid));
			callback.OnLoginError();
		}
	}
	
	void OnLogoutResult(int code,string msglogout)
	{
		log(code +" == "+msglogout);
			// Only code 0 logs the user out. The callback runs before the box is shown, and other
			// codes just log.
			if (code == 0) { 
			callback.OnLogout();	
			WindowManager.showMessageBox(I18nMessagesManager.gettext("登录用户已注销，请重新进入游戏。"),(WindowManager.CallBackOkHandler)ExitGameScript.Instance.HanderRelogin);		
		}
		else
			log("logout error");
	}
	
	void OnPayCallback(int code) {
		log(string.Format("CallbackMessage - OnPayCallback: code={0}", code));
		if (code == 0)
		{
			log( string.Format("========== THE PAY SUCCESS =========="));
			callback.OnPaySuccess();
		}
		else if (code == 1) {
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
