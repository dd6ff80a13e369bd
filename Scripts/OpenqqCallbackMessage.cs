/*
 * Parses the SDK's JSON results and routes them to handlers that call the
 * IServiceProviderCallback. After a successful login, they also store payment values in the shared
 * OpenqqConfig for later Charge calls. A successful logout and a pay code of 1 both notify
 * OnLogout and show a dialog whose OK button starts a relogin. Exit results are only logged.
 */
using UnityEngine;
using System.Collections.Generic;

public class OpenqqCallbackMessage : MonoBehaviour {
	
	public IServiceProviderCallback callback;
	public OpenqqConfig openqqConfig=OpenqqConfig.configInit();
	
	
	static Dictionary<string, int> codeMap;
	
	public void OnPririviaOpenqqSdkCallback(string jsonstr){//OnCallback方法由SDK进行的异步回调函数
		
		log("CallbackMessage received");
		
		Dictionary<string, object> jsonObject = MiniJSON.Json.Deserialize(jsonstr) as Dictionary<string, object>;
		string callbackType = jsonObject ["callbackType"] as string;
		// MiniJSON returns integers as long, so the value is unboxed as long before it is narrowed
		// to int. A missing key throws.
		int code = (int)(long)jsonObject ["code"];
		log("callbackType: "+callbackType+", code: "+code);
		
		switch(callbackType){
		case "onInitComplete":
			OnInitResult(code);
			break;
		case "onFinishLogin": 	//登录结果的回调
			// All six login fields are read before the code is checked, so each key must be
			// present even on a failed login, or the indexer throws.
			string platform = (string)jsonObject ["platform"];	//平台标志：qq querenren weixin weibo
			string uid = (string)jsonObject ["uid"];			//用户的openid
			string sid = (string)jsonObject ["sid"];			//access_token
			string pay_token = (string)jsonObject ["pay_token"];//支付令牌
			string pf = (string)jsonObject ["pf"];				//支付参数
			string pfKey = (string)jsonObject ["pfKey"];		//支付参数（密钥）
			OnLoginResult(code, platform, uid, sid, pay_token, pf, pfKey);
			break;
		case "onFinishLogout":	//注销结果的回调
			OnLogoutResult(code);
			break;
		case "onFinishPay": 	//支付结果的回调
			OnPayResult(code);
			break;
		case "onFinishExit": 	//退出结果的回调
			OnExitResult(code);
			break;		
		}
	}
	
	//初始化结果的回调
	private void OnInitResult(int code){
		log(string.Format("CallbackMessage - OnInitResult: code={0}", code));
		if(0==code){
			log("init succeeded");
			callback.OnInitSuccess();
		}else {
			log(string.Format("Faileed initing game sdk, code={0}", code));
		}
	}
	
	//登录结果的回调
	private void OnLoginResult(int code, string platform, string uid, string sid, string pay_token, string pf, string pf_key) {
		log(string.Format("CallbackMessage - OnLoginResult: code={0}", code));
		if (0==code) {
			log("login succeeded");
			callback.OnLoginSuccess(sid,uid);
			// setPayInfo runs after OnLoginSuccess, so code run synchronously by that call still
			// sees the previous comefrom, session and pay fields.
			openqqConfig.setPayInfo(platform, uid, pay_token, pf, pf_key);
		}else {
			log("login failed");			
			callback.OnLoginError();
		}
	}
	
	//登出结果的回调
	void OnLogoutResult(int code) {
		log(string.Format("CallbackMessage - OnLogoutResult: code={0}",code));
		if (0 == code) {
			callback.OnLogout();
			
			WindowManager.showMessageBox(I18nMessagesManager.gettext("登录用户已注销，请重新进入游戏。"),new WindowManager.CallBackOkHandler(ExitGameScript.Instance.HanderRelogin),
			                             false,WindowManager.WINDOW_LEVEL.NORMAL_LEVEL);
		} else {
			log("logout error !");
		}
	}
	
	private void OnPayResult(int code){
		log(string.Format("CallbackMessage - OnPayResult: code={0}",code));
		if(0==code){
			log(string.Format("=======THE PAY SUCCESS========"));
			callback.OnPaySuccess();
		}else if(1==code){
			log(string.Format("========USER NOT LOGIN========"));
			callback.OnPayError();			
			callback.OnLogout();
			
			WindowManager.showMessageBox(I18nMessagesManager.gettext("无法购买，请重新登录游戏。"),new WindowManager.CallBackOkHandler(ExitGameScript.Instance.HanderRelogin),
			                             false,WindowManager.WINDOW_LEVEL.NORMAL_LEVEL);			
		}else{
			log(string.Format("=========THE PAY FAILED========"));
			callback.OnPayError();
		}
	}
	
	private void OnExitResult(int code){
		log(string.Format("CallbackMessage - OnExitResult: code={0}",code));		
	}
	void log(string msg){
		GameDebuger.Log(msg, true);
	}		
}
