/*
 * Parses JSON strings that arrive at OnAnzhiSdkCallback with MiniJSON and routes each one by its
 * callbackType to a handler. Each handler reports the result to the IServiceProviderCallback in
 * the callback field. AnZhiServiceProvider.Init adds this component to Main Camera and sets that
 * field, so Init must run before any message arrives. A callbackType that matches none of the four
 * names is logged and ignored.
 */
using MiniJSON;
using System.Collections.Generic;
using UnityEngine;
public class AnZhiCallbackMessage : MonoBehaviour
{
	public IServiceProviderCallback callback;
	public AnZhiConfig anZhiConfig = AnZhiConfig.configInit();
	public void OnAnzhiSdkCallback(string jsonstr)
	{
		this.log("CallbackMessage - OnAnzhiSdkCallback message received");
		// A missing callbackType or code key throws KeyNotFoundException before dispatch. MiniJSON
		// gives integral numbers as long, so code is unboxed as long and then narrowed to int.
		Dictionary<string, object> dictionary = Json.Deserialize(jsonstr) as Dictionary<string, object>;
		string text = dictionary["callbackType"] as string;
		int code = (int)((long)dictionary["code"]);
		this.log("callbackType: " + text + "   code: " + code);
		if (text != null)
		{
			if (!(text == "onInitComplete"))
			{
				if (!(text == "onFinishLogin"))
				{
					if (!(text == "onFinishPay"))
					{
						if (text == "onFinishLogout")
						{
							this.OnLogoutResult();
						}
					}
					else
					{
						this.OnPayCallback(code);
					}
				}
				else
				{
					// Only login messages need to carry uid and sid.
					string uid = (string)dictionary["uid"];
					string sid = (string)dictionary["sid"];
					this.OnLoginResult(code, uid, sid);
				}
			}
			else
			{
				this.OnInitResult(code);
			}
		}
	}
	private void OnInitResult(int code)
	{
		this.log(string.Format("CallbackMessage - OnInitResult: code={0}", code));
		if (code == 0)
		{
			this.log("init succeeded");
			this.callback.OnInitSuccess();
		}
		else
		{
			this.log(string.Format("Failed initing game sdk, code={0}", code));
		}
	}
	private void OnLoginResult(int code, string uid, string sid)
	{
		this.log(string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}", code, uid));
		base.SendMessage("setMessage", string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}, sid={2}", code, uid, sid));
		// Code 0 is success, 1 means the user closed the login UI, and any other value is a login
		// error.
		if (code == 0)
		{
			this.callback.OnLoginSuccess(sid, uid);
		}
		else if (code == 1)
		{
			this.log("login UI exit, back to game UI");
			this.callback.OnLoginCancle();
		}
		else
		{
			this.log(string.Format("Failed login, code={0}, uid={1}", code, uid));
			this.callback.OnLoginError();
		}
	}
	private void OnLogoutResult()
	{
		this.callback.OnLogout();
		// After the callback is told about the logout, a box shows a localized message, and its OK
		// button runs ExitGameScript.Instance.HanderRelogin.
		WindowManager.showMessageBox(I18nMessagesManager.gettext("登录用户已注销，请重新进入游戏。"), new WindowManager.CallBackOkHandler(ExitGameScript.Instance.HanderRelogin), false, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL);
	}
	private void OnPayCallback(int code)
	{
		this.log(string.Format("CallbackMessage - OnPayCallback: code={0}", code));
		// Only code 0 counts as success; 1 and every other value end in OnPayError.
		if (code == 0)
		{
			this.log(string.Format("========== THE PAY SUCCESS  ==========", new object[0]));
			this.callback.OnPaySuccess();
		}
		else if (code == 1)
		{
			this.log(string.Format("========== THE PAY FIELDS ==========", new object[0]));
			this.callback.OnPayError();
		}
		else
		{
			this.log(string.Format("========== THE PAY FIELDS ==========", new object[0]));
			this.callback.OnPayError();
		}
	}
	private void log(string msg)
	{
		GameDebuger.Log(msg, true);
	}
}
