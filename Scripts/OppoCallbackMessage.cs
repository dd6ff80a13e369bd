/*
 * Parses the SDK's JSON results and dispatches them by callbackType to handlers that map the
 * result code onto the IServiceProviderCallback. A code of 0 means success, and 1 means a cancel
 * for login but an error for pay. A successful logout notifies OnLogout and shows a dialog whose
 * OK button exits the game.
 */
using UnityEngine;
using System.Collections.Generic;


public class OppoCallbackMessage : MonoBehaviour {

	public IServiceProviderCallback callback;
	public OppoConfig oppoConfig=OppoConfig.configInit();

	static Dictionary<string, int> codeMap;
	
	public void OnOppoSdkCallback(string jsonstr){//OnCallback方法由SDK进行的异步回调函数
		
		log("CallbackMessage received");

		Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(jsonstr) as Dictionary<string, object>;
		string  callbackType = jsonObject ["callbackType"] as string;
		// MiniJSON returns integers as long, so the value is unboxed as long before it is narrowed
		// to int. A missing key throws.
		int code = (int)(long)jsonObject ["code"];
		log("callbackType: "+callbackType+"   code: "+code);

		switch(callbackType){
		case "onInitComplete":
			OnInitResult (code);
			break;
		case "onFinishLogin":
			string uid = (string)jsonObject ["uid"];
			string sidLogin = (string)jsonObject ["sid"];
			OnLoginResult (code,uid,sidLogin);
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
	void OnLoginResult(int code,string uid,string sidLogin) {
		log(string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}", code, uid));
		// SendMessage calls setMessage on every script on this GameObject, and Unity logs an error
		// if no script has that method.
		SendMessage("setMessage",string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}, sidLogin={2}", code, uid, sidLogin));
		if (0==code) {
			callback.OnLoginSuccess(sidLogin,uid);
		}else if(1==code){
			log("login UI exit, back to game UI");
			callback.OnLoginCancle();
		}else {
			log(string.Format("Failed login, code={0}, uid={1}", code, uid));			
			callback.OnLoginError();
		}
	}
	void OnLogoutResult(int code) {
		log (code + "");
		if (0 == code) {
			callback.OnLogout();
			
			// Here the OK handler exits the game instead of starting a relogin.
			WindowManager.showMessageBox(I18nMessagesManager.gettext("登录用户已注销，请重新进入游戏。"),new WindowManager.CallBackOkHandler(ExitGameScript.Instance.HanderExitGame),
			                             false,WindowManager.WINDOW_LEVEL.NORMAL_LEVEL);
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
