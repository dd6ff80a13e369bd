/*
 * A lazily created single MelmelinAndroidConfig, shared through configInit by
 * MelmelinAndroidServiceProvider and FacebookGameSdk. Besides the SDK settings, it holds the
 * pay-channel names that setChannelPay and Charge compare, and the login and logout flags whose
 * defaults the constructor sets.
 */
using UnityEngine;

public class MelmelinAndroidConfig : PlatformCommonInfo {
	
	public	static	MelmelinAndroidConfig  config;
	public int debugMode;
	/// <summary>
	/// melmeLinPay writes the commodity id of the current charge here.
	/// </summary>
	public	string pid;
	public	int	gameid = 557132;
	public	int	cpid = 1;
	public	string	appGameName = GameInfo.GameName;
	public	int orientation = 1;
	public	string channelPaygp = "gp";
	public	string channelPayljk = "ljk";
	public	string channelPayiosapp = "iosapp";
	public	string comefromgp = "jbgp";
	public MelmelinAndroidConfig()
	{
		comefrom= "jb";

		///<summary>
		// login按钮是否在登录后显示，有些游戏登录后是通过login按钮来设置注销登录的操作的,设定为true会显示，false隐藏
		/// </summary>
		loginBtnRemains = true;
		///<summary>
		// logout login函数是否负责账户注销，如果负责就由平台自己处理，如果不就由游戏自己来处理,设定为false做注销处理
		/// </summary>
		logoutOnServerReturnList = true;

		///<summary>
		// 是否自己操作注销, 支付中心如果退出登录,就以此为依据
		/// </summary>
		logoutOperating = true;
		paymentScreenLock = false;

	}

	public	static	MelmelinAndroidConfig configInit()
	{
		if (config == null)
		{
			config = new MelmelinAndroidConfig();
		}
		return	config;
	}
}
