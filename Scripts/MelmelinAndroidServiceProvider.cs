/*
 * Routes login and payment among several back ends. Login goes to the Melmelin SDK or
 * FacebookGameSdk, chosen by setLginMode. Charge goes to Google billing or the Facebook-account
 * pay path, chosen by setChannelPay together with the login mode. Both SDK objects are made once,
 * and setLginMode only swaps which one baseIGameSdk points to.
 */
using UnityEngine;
using MiniJSON;

public class MelmelinAndroidServiceProvider : BaseIServiceProvider {
	
	private	int	_loginMode;
	public MelmelinAndroidConfig config;
	MelmelinAndroidGameSdk melmelinAndroidGameSdk;
	FacebookGameSdk	facebookGameSdk;

	ChargeInfo	payInfo = new ChargeInfo();	
	/// <summary>
	/// Empty until setChannelPay gets 0 or 1; while it is empty, Charge matches neither channel and
	/// does nothing.
	/// </summary>
	string	channelPay = string.Empty;
	/// <summary>
	/// _loginMode is still 0 at this point, so the default login SDK is the Melmelin one. Setup
	/// runs now because Init reads GoogleInAppBillingController.Instance.
	/// </summary>
	public MelmelinAndroidServiceProvider () { 
		
		platformCommonInfo	=	MelmelinAndroidConfig.configInit ();
		config = platformCommonInfo as MelmelinAndroidConfig;
		melmelinAndroidGameSdk = new MelmelinAndroidGameSdk();
		facebookGameSdk	= new FacebookGameSdk();
		setLginMode(_loginMode);
		GoogleInAppBillingController.Setup();

	}

	/// <summary>
	/// Mode 0 routes login to the Melmelin SDK. Mode 1 routes it to Facebook and clears
	/// logoutOperating. Any other value keeps the previous SDK.
	/// </summary>
	public	void	setLginMode( int loginMode )
	{
		_loginMode = loginMode;
		if(_loginMode == 0){//设置为保域渠道登陆
			baseIGameSdk = melmelinAndroidGameSdk;
			GameDebuger.Log("MelmelinAndroidServiceProvider pririvia ###",true);
		}else if(_loginMode == 1){
			baseIGameSdk = facebookGameSdk;
			GameDebuger.Log("MelmelinAndroidServiceProvider facebook ###",true);
			// FacebookGameSdk sets this flag back to true on a successful login and clears it on
			// logout.
			config.logoutOperating = false;
		}
	}
	public	int	 getLginMode()
	{
		return _loginMode;
	}

	public	void	setChannelPay(int payChannelInt)
	{
		// Only 0 (gp) and 1 (ljk) are mapped. Any other value keeps the previous channel, and
		// channelPayiosapp is never chosen here.
		if(payChannelInt == 0){
			channelPay = config.channelPaygp;
		}else if(payChannelInt == 1){
			channelPay = config.channelPayljk;
		}
	}
	public	string	 getChannelPay()
	{
		return channelPay;
	}
	
	public override string GetComeFrom() {
		// Always returns an empty string, not the comefrom stored in config.
		string ret = string.Empty;
		return	ret;
	}

	//Init调用时会初始化这两个回调监听
	public override void Init( IServiceProviderCallback callback )
	{
		GameObject maincameraGameObject = GameObject.Find("Main Camera");
		// The callback reaches MelmelinAndroidCallbackMessage and the billing controller only when
		// the component is newly added. A repeat Init leaves both with the first callback, while
		// facebookGameSdk gets the new one each time.
		if ((maincameraGameObject != null) && (maincameraGameObject.GetComponent<MelmelinAndroidCallbackMessage>() == null))
		{
			MelmelinAndroidCallbackMessage callbackMessage = maincameraGameObject.AddComponent<MelmelinAndroidCallbackMessage>();		
			callbackMessage.callback = callback;
			GoogleInAppBillingController.Instance.callback = callback;
		}
		// This must come before facebookGameSdk.initSDK, because FB's init-complete handler calls
		// callback.OnInitSuccess.
		facebookGameSdk.callback = callback;
		// Melmelin, Google billing, Facebook and ads are all started on every Init, whatever the
		// login mode.
		melmelinAndroidGameSdk.initSDK ( config.debugMode, config.orientation, config.cpid, config.gameid ,config.appGameName,false );


		GoogleInAppBillingController.Instance.Init();

		GameDebuger.Log (I18nMessagesManager.gettext ("初始化Facebook SDK"),true);
		facebookGameSdk.initSDK();


		adSdkInit ();
	}

	private void adSdkInit(){
		GameDebuger.Log (I18nMessagesManager.gettext ("开始初始化港澳台广告SDK"),true);
		Partytrack.start(0, "YOUR_PARTYTRACK_APP_KEY");
		string ADVERPACKAGE = "com.melmelin.melmelinbilling.AdverForBilling";
		using(AndroidJavaClass jc = new AndroidJavaClass(ADVERPACKAGE)) {
			jc.CallStatic ("setupAd");
		}
	}
	
	//Charge调用时会调用sdk的支付接口（该项目会根据支付中心推送过来的付费渠道选择sdk不同的支付方式）
	public override void Charge( ChargeInfo info )
	{
		payInfo = info;
		// Example: after setChannelPay(1) and setLginMode(1), the ljk branch calls melmeLinPay;
		// with login mode 0, the same channel does nothing.
		if(channelPay == config.channelPaygp){
			GoogleInAppBillingController.Instance.pay(payInfo);
		}else if(channelPay == config.channelPayljk){
			switch(_loginMode){
			case 0:
				break;
			case 1://facebook 用户账号
				melmeLinPay(payInfo);
				break;
				
			}
		}

	}
	
	//支付过程，支付过程需要将支付的所有信息传入，向melmelin发送支付请求，并将从MelmelinPayActivity
	//返回的消费码告诉Unity
	void melmeLinPay (ChargeInfo payInfo)
	{	
		// The arguments go to FacebookGameSdk.pay in this order: commodity id, server id, player
		// uid, order id. The commodity id also stays in the shared config.
		config.pid = payInfo.commodityId;
		GameDebuger.Log("Config.Pid :" + config.pid,true);
		facebookGameSdk.pay( config.pid,
		                    ServiceProviderManager.GetServerId().ToString(),
		                    PlayerModel.Instance.GetPlayer ().uid.ToString (),
		                    payInfo.orderId.ToString());
	}
}
