/*
 * Wraps the FB API as a login SDK. initSDK starts FB, and init, login and logout results reach the
 * game through the callback field, so that field must be set before initSDK or login is called. A
 * successful login sets logoutOperating on the shared MelmelinAndroidConfig, and logout clears it.
 */
using UnityEngine;
using MiniJSON;

public class FacebookGameSdk : BaseIGameSdk
{
	public	IServiceProviderCallback	callback;			//Facebook实现类回调接口
	/// <summary>
	/// configInit returns one static instance, so this is the same object that
	/// MelmelinAndroidServiceProvider holds as config.
	/// </summary>
	public MelmelinAndroidConfig config = MelmelinAndroidConfig.configInit();
	private string lastResponse = string.Empty;
	public FacebookGameSdk()
	{
		SDK_JAVA_CLASS = "com.melmelin.melmelinbilling.MelmeLinBillingSDK";
	}

	/// <summary>
	/// Any arguments are ignored.
	/// </summary>
	public override	void	initSDK( params object[] args )
	{
		//Facebook相关
		FB.Init(OnInitComplete, OnHideUnity);
	}
	public override	void	login()
	{
		FB.Login(string.Empty, LoginCallback);
	}
	public override	void	logout()
	{
		GameDebuger.Log("FB logout",true);
		if (FB.IsLoggedIn){
			FB.Logout();
		}
		config.logoutOperating = false;
		callback.OnLogout();
	}

	private void OnInitComplete()
	{
		GameDebuger.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn,true);
		//Facebook推广相关
		callback.OnInitSuccess();
		FB.PublishInstall(delegate(FBResult response)
		                  { 
			Debug.Log(I18nMessagesManager.gettext("初始化fb广告sdk publish response: ") + response.Text); 
		});
	}
	
	private void OnHideUnity(bool isGameShown)
	{
		GameDebuger.Log("Is game showing? " + isGameShown,true);
	}
	private	void	LoginCallback( FBResult result )
	{
		// The checks run in order. An error wins, then a missing session counts as cancelled, and
		// only a live FB session reports success, with the access token first and the user id
		// second.
		if (result.Error != null)
		{
			lastResponse = "Error Response:\n" + result.Error;
			callback.OnLoginError();
		}
		else if (!FB.IsLoggedIn)
		{
			lastResponse = ("Login cancelled by Player");
			callback.OnLoginCancle();
		}
		else
		{
			lastResponse = ("Login was successful!");
			GameDebuger.Log("uidLogin :" + FB.UserId.ToString(),true);
			config.logoutOperating = true;
			callback.OnLoginSuccess(FB.AccessToken,FB.UserId);
		}
		GameDebuger.Log("lastResponse " + lastResponse,true);
	}
}
