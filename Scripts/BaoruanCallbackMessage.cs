/*
 * Parses JSON messages that reach OnBaoruanSdkCallback and passes init, login, pay and game-exit
 * results to the IServiceProviderCallback in the public callback field. Every message must carry
 * callbackType and a numeric code, because both are read before dispatch. The login handler gets
 * only the sid, as a token, and passes an empty uid.
 */
using MiniJSON;
using System.Collections.Generic;
using UnityEngine;
public class BaoruanCallbackMessage : MonoBehaviour
{
	public IServiceProviderCallback callback;
	public BaoruanConfig baoruanConfig = BaoruanConfig.configInit();
	public void OnBaoruanSdkCallback(string jsonstr)
	{
		BaoruanCallbackMessage.log("CallbackMessage - OnBaoruanSdkCallback message received");
		Dictionary<string, object> dictionary = Json.Deserialize(jsonstr) as Dictionary<string, object>;
		string text = dictionary["callbackType"] as string;
		// MiniJSON gives integers as long, so the value is unboxed as long and then narrowed to
		// int.
		int code = (int)((long)dictionary["code"]);
		if (text != null)
		{
			if (!(text == "onInitComplete"))
			{
				if (!(text == "onFinishLogin"))
				{
					if (!(text == "onFinishPay"))
					{
						if (text == "onGameExit")
						{
							this.OnGameExit();
						}
					}
					else
					{
						this.OnPayResult(code);
					}
				}
				else
				{
					string token = (string)dictionary["sid"];
					this.OnLoginResult(code, token);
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
		BaoruanCallbackMessage.log(string.Format("CallbackMessage - OnInitResult: code={0}", code));
		if (code == 0)
		{
			BaoruanCallbackMessage.log("Init Succeeded");
			this.callback.OnInitSuccess();
		}
		else
		{
			BaoruanCallbackMessage.log(string.Format("Failed initing game sdk, code={0}", code));
		}
	}
	private void OnLoginResult(int code, string token)
	{
		BaoruanCallbackMessage.log(string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}", code, string.Empty));
		base.SendMessage("setMessage", string.Format("CallbackMessage - OnLoginResult: code={0}, uid={1}, sid={2}", code, string.Empty, token));
		// Code 0 is success and 1 means the login UI was closed. Any other code reports
		// OnLoginError only when the token is null or empty.
		if (code == 0)
		{
			this.callback.OnLoginSuccess(token, string.Empty);
		}
		else if (code == 1)
		{
			BaoruanCallbackMessage.log("login UI exit,back to game UI");
			this.callback.OnLoginCancle();
		}
		else if (string.IsNullOrEmpty(token))
		{
			BaoruanCallbackMessage.log(string.Format("Failed login, code={0}", code));
			this.callback.OnLoginError();
		}
	}
	private void OnGameExit()
	{
		// The game-exit event is reported to the game as a logout.
		this.callback.OnLogout();
		BaoruanCallbackMessage.log(string.Format("CallbackMessage - OnGameExit", new object[0]));
	}
	private void OnPayResult(int code)
	{
		BaoruanCallbackMessage.log(string.Format("CallbackMessage - OnPayResult: code={0}", code));
		// Any non-zero code is treated as a pay error.
		if (code == 0)
		{
			this.callback.OnPaySuccess();
		}
		else
		{
			this.callback.OnPayError();
		}
	}
	private static void log(string msg)
	{
		GameDebuger.Log(msg, true);
	}
}
