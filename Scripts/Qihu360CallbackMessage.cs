/*
 * Parses JSON SDK results and forwards them to IServiceProviderCallback by callbackType; unmatched
 * types are only logged. Besides login and payment, the exit result also drives ExitGameScript,
 * either finishing the exit or re-enabling input.
 */
using System.Collections.Generic;
using MiniJSON;
using UnityEngine;
public class Qihu360CallbackMessage : MonoBehaviour{
	
	public IServiceProviderCallback callback;
	public Qihu360Config qihu360Config = Qihu360Config.configInit();
	
	public void OnQihu360SdkCallback(string jsonString){
		
		log("CallbackMessage - OnQihu360SdkCallback message: jsonstring="+jsonString);
		Dictionary<string,object> dic = Json.Deserialize(jsonString) as Dictionary<string,object>;
		string callbackType = (string)dic["callbackType"];
		// Integer JSON values come back as long, hence the double cast.
		int code = (int)(long)dic["code"];
		log("callbackType: "+callbackType+"   code: "+code);
		
		switch(callbackType){
		case "onInitComplete":
			OnInitResult(code);
			break;
		case "onFinishLogin":
			string sid = (string)dic["sid"];
			string uid = (string)dic["uid"];
			OnLoginResult(code,sid,uid);
			break;
		case "onFinishPay":
			string msg = (string)dic["msg"];
			onPayResult(code,msg);
			break;
		case "onFinishExit":
			OnExitResult(code);
			break;
		}
		
	}
	
	void OnInitResult(int code)
	{
		log(string.Format("CallbackMessage - OnInitResult: code={0}", code));
		// Non-zero init codes are dropped without any callback.
		if (code == 0)
			callback.OnInitSuccess();
	}
	
	void OnLoginResult(int code,string sid,string uid)
	{
		// Only codes 0 and 1 produce a callback; any other login code is ignored.
		if (code == 0)
		{
			callback.OnLoginSuccess(sid,uid);
		}
		else if(code == 1)//取消登陆
		{
			log("login UI exit, back to game UI");
			callback.OnLoginCancle();
		}
	}
	
	//退出游戏操作
	void OnExitResult(int code)
	{
		// Code 2 confirms the exit, and logout runs before the game is shut down. Any other code
		// means the player stayed, so clicks are re-enabled.
		if (code == 2)
		{
			log("OnGameExit");
			callback.OnLogout();
			ExitGameScript.Instance.HanderExitGame();
		}
		else
		{
			log("EnableClick");
			ExitGameScript.Instance.EnableClick();
		}
	}
	void onPayResult(int code,string msg)
	{
		log(string.Format("CallbackMessage - onPayResult: errorCode={0}", code));
		switch(code){
			case 0:
			log( string.Format("========== THE PAY SUCCESS  =========="));
			callback.OnPaySuccess();
			break;
			case -1:
			log( string.Format("========== THE PAY CANCLE =========="));
			callback.OnPayCancle();
			break;
			case 1:
			log( string.Format("========== THE PAY FAILURE =========="));
			callback.OnPayError();
			break;
			// -2 means the payment is still in progress, so no callback fires yet.
			case -2:
			//支付中，不做处理
			log( string.Format("========== THE PAY ON ING... =========="));
			break;
			default:
			log("Unknow Error ######");
			break;
		}
		// The SDK's message is logged for every code, including unknown ones.
		GameDebuger.Log(msg, true);
	}
	private void log(string msg){
		GameDebuger.Log(msg, true);
	}
		
	
	
}
