/*
 * Decodes JSON SDK results and dispatches on callbackType to handlers that call
 * IServiceProviderCallback; unmatched types are only logged. Besides the usual init, login, pay
 * and logout results, an onPayment message starts a new charge itself. It uses the first pay item
 * in PayInfoModel and charges it via ServiceProviderManager.Charge.
 */
using System.Collections.Generic;
using MiniJSON;
using UnityEngine;

public class ShoumengCallbackMessage : MonoBehaviour{
	
	public IServiceProviderCallback callback;
	public ShoumengConfig shoumengConfig = ShoumengConfig.configInit();
	
	public void OnShoumengSdkCallback(string jsonstr){
		
		log("CallbackMessage - OnShoumengSdkCallback message: jsonstr="+jsonstr);
		Dictionary<string,object> dic = Json.Deserialize(jsonstr) as Dictionary<string,object>;
		string callbackType = (string)dic["callbackType"];
		// Unboxed as long because MiniJSON yields integers as long.
		int code = (int)(long)dic["code"];
		log("callbackType: "+callbackType+"   code: "+code);
		
		switch(callbackType){
		case "onInitComplete":
			OnInitResult(code);
			break;
		case "onFinishLogin":
			string uid = (string)dic["uid"];
			string sid = (string)dic["sid"];
			OnLoginResult(code, uid, sid);
			break;
		case "onFinishPayment":
			OnPayCallback(code);
			break;
		case"onFinishLogout":
			OnLogoutResult(code);
			break;
		case"onPayment":
			OnPayment(code);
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
	
	/// <summary>
	/// Only codes 0 and 1 produce a callback; other pay codes are logged and dropped.
	/// </summary>
	void OnPayCallback(int code) {
		log(string.Format("CallbackMessage - OnPayCallback: code={0}", code));
		if (code == 0)
		{
			log( string.Format("========== THE PAY SUCCESS  =========="));
			callback.OnPaySuccess();
		}
		else if (code == 1) {
			log( string.Format("========== THE PAY FAILURE =========="));
			callback.OnPayError();
		}
	}
	
	private void OnLogoutResult(int code)
	{
		log(string.Format("CallbackMessage - OnLogout: code={0}", code));
		if (code == 0)
		{
			// The logout callback runs first, then a message box whose OK button runs the relogin
			// handler.
			callback.OnLogout();
			WindowManager.showMessageBox(I18nMessagesManager.gettext("登录用户已注销，请重新进入游戏。"),(WindowManager.CallBackOkHandler)ExitGameScript.Instance.HanderRelogin);
		}
		else
		{
			log(string.Format("unknown error: code={0}", code));
		}
	}
	/// <summary>
	/// The code argument is not consulted; the charge depends only on game state.
	/// </summary>
	void OnPayment(int code)
	{
		// Skipped on the first world entry or when there is no pay info, so no charge starts then.
		if(WorldView.FirstEnter == false&&PayInfoModel.Instance.GetPayInfoVO()!=null)
		{
			PayInfoVO payinfo = PayInfoModel.Instance.GetPayInfoVO();
			List<PayItemVO> vo =new List<PayItemVO>();
			vo = payinfo.GetBodys();
			// An empty item list also returns without charging.
			if(vo.Count>0)
			{
				PayItemVO item=  vo[0];//得到所有数据的第一个并且发送 商品ID 来获取支付金额并且充值
				// Example: items [a, b] charge only a, using its rmb and commodityId.
				ServiceProviderManager.Charge(item.rmb,item.commodityId);
			}
		}
	}
	private void log(string msg){
		GameDebuger.Log(msg, true);
	}		
	
	
}
