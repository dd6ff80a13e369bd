/*
 * Parses JSON messages that reach OnAppChinaSdkCallback and passes init, login and pay results to
 * the IServiceProviderCallback set by AppChinaServiceProvider.Init. Login results also store the
 * ticket on the shared AppChinaConfig. Login code 4 is handled as a logout followed by a relogin.
 */
using MiniJSON;
using System.Collections.Generic;
using UnityEngine;
public class AppChinaCallbackMessage : MonoBehaviour
{
	public IServiceProviderCallback callback;
	private AppChinaConfig appChinaConfig = AppChinaConfig.configInit();
	public void OnAppChinaSdkCallback(string jsonstring)
	{
		this.log("CallbackMessage - OnAppChinaSdkCallback message received");
		Dictionary<string, object> dictionary = Json.Deserialize(jsonstring) as Dictionary<string, object>;
		// Only callbackType is read before dispatch, so onFinishInit does not need a code; each
		// other branch reads code itself.
		string callbackType = dictionary["callbackType"] as string;
		if (callbackType != null)
		{
			if (!(callbackType == "onFinishInit"))
			{
				if (!(callbackType == "onFinishLogin"))
				{
					if (callbackType == "onFinishPay")
					{
						this.OnPayResult((int)((long)dictionary["code"]));
					}
				}
				else
				{
					// uid arrives as a JSON number and is passed on as its decimal string, so 1024
					// becomes "1024".
					this.OnLoginResult((int)((long)dictionary["code"]), (string)dictionary["ticket"], ((int)((long)dictionary["uid"])).ToString());
				}
			}
			else
			{
				this.OnInitResult();
			}
		}
	}
	private void OnInitResult()
	{
		this.callback.OnInitSuccess();
	}
	/// <summary>
	/// Codes 0, 1 and 2 reach OnPaySuccess, 3 reaches OnPayCancle and 4 reaches OnPayError. Any
	/// other value fires no callback.
	/// </summary>
	private void OnPayResult(int code)
	{
		if (code == 0)
		{
			this.callback.OnPaySuccess();
		}
		else if (code == 1)
		{
			this.callback.OnPaySuccess();
		}
		else if (code == 2)
		{
			this.callback.OnPaySuccess();
		}
		else if (code == 3)
		{
			this.callback.OnPayCancle();
		}
		else if (code == 4)
		{
			this.callback.OnPayError();
		}
	}
	private void OnLoginResult(int code, string ticket, string uid)
	{
		this.log(string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}", code, uid));
		// Code 4 is checked first, so a logout never overwrites the stored ticket. For codes above
		// 4 the ticket is still stored, but no callback fires.
		if (code == 4)
		{
			this.log(I18nMessagesManager.gettext("注销账号"));
			this.callback.OnLogout();
			ExitGameScript.Instance.HanderRelogin();
		}
		else
		{
			base.SendMessage("setMessage", string.Format("CallbackMessage - OnLoginResult: code={0}, ticket={1}, uid={2}", code, ticket, uid));
			this.appChinaConfig.ticket = ticket;
			if (code == 0)
			{
				this.log(I18nMessagesManager.gettext("成功登录"));
				this.callback.OnLoginSuccess(ticket, uid);
			}
			else if (code == 1)
			{
				this.log(I18nMessagesManager.gettext("用户取消登录"));
				this.callback.OnLoginCancle();
			}
			else if (code == 2)
			{
				this.log(I18nMessagesManager.gettext("用户名或密码不正确"));
				this.log(string.Format("Failed login, code={0}, uid={1}", code, uid));
				this.callback.OnLoginError();
			}
			else if (code == 3)
			{
				this.log(I18nMessagesManager.gettext("登录程序遇到未知错误"));
				this.log(string.Format("Failed login, code={0}, uid={1}", code, uid));
				this.callback.OnLoginError();
			}
		}
	}
	private void log(string msg)
	{
		GameDebuger.Log(msg, true);
	}
}
