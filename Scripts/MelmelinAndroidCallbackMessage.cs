/*
 * Turns JSON result messages into IServiceProviderCallback calls for the Melmelin login SDK.
 * MelmelinAndroidServiceProvider.Init adds this component to Main Camera and sets callback. The
 * handlers use their own code meanings, and not every outcome reaches the callback.
 */
using UnityEngine;
using MiniJSON;
using System.Collections.Generic;

//游戏基础回调接口实现
public class MelmelinAndroidCallbackMessage : MonoBehaviour
{	
	public IServiceProviderCallback callback;	

	public void OnPririviaSdkCallback(string jsonstr)
	{
		log("CallbackMessage - OnPririviaSdkCallback message: jsonstr="+jsonstr);
		Dictionary<string,object> dict = Json.Deserialize(jsonstr) as Dictionary<string, object>;
		string callbackType = dict["callbackType"] as string;
		// MiniJSON yields whole numbers as long, so the value is unboxed as long before narrowing;
		// unboxing straight to int would throw.
		int code = (int)((long)dict["code"]);
		log("callbackType: "+callbackType+"   code: "+code);		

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
		// Every code other than 1 is only logged, so the callback hears nothing of a failed init.
		log(string.Format("CallbackMessage - OnInitResult: code={0}", code));
		/*
		 * 0 失败
		   1 成功
		 * */
		if (code == 1)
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

		if ( code == 1 )
		{
			//事实此处返回的是sdk中的presessionid（psessionid）,这点和quick的sdk不一致
			callback.OnLoginSuccess( sid , uid);
		} else if ( code == 0 )
		{
			// Code 0 only logs; no callback fires, so the game is not told that the login UI
			// closed.
			log("login UI exit, back to game UI");
		}else
		{
			log(string.Format("Failed login, code={0}, uid={1}, sid={2}", code, uid, sid));
			callback.OnLoginError();
		}
	}
	
	private void OnPayCallback( int code )
	{
		log(string.Format("CallbackMessage - OnPayCallback: code={0}", code));
		
		// Only code 0 is success. Failure (1) and any other value both reach OnPayError, since
		// this handler never calls OnPayCancle.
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
			callback.OnPayError();
		}
	}
	void log(string msg)
	{
		GameDebuger.Log( msg , true );
	}
}
