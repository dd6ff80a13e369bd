/*
 * Starts the SDK through MiGameSdk with the config values in positional order, and charges with an
 * order built from the charge info and the current player.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.dto;

public class MiServiceProvider : BaseIServiceProvider {
	public MiConfig miConfig=MiConfig.configInit();
	
	public MiServiceProvider(){
		platformCommonInfo = MiConfig.configInit ();
		baseIGameSdk = new MiGameSdk ();
	}
	
	public override void Init(IServiceProviderCallback callback){
		GameObject mainCamera = GameObject.Find("Main Camera");  
		if (mainCamera != null && mainCamera.GetComponent<MiCallbackMessage>() == null) {
			MiCallbackMessage miCallbackMessage  = mainCamera.AddComponent<MiCallbackMessage>();
			miCallbackMessage.callback=callback;  
		} 
		//调用小米初始化，需传入五个参数appId、appKey、MiGameType 0横屏， 1竖屏、 PayMode 0:互联网模式（默认），1:单机支付模式、orientation
		base.baseIGameSdk.initSDK(miConfig.appId,miConfig.appKey,miConfig.MiGameType,miConfig.PayMode,miConfig.orientation );
	}
	
	public override void Charge (ChargeInfo info){
		XYPlayerDto player = PlayerModel.Instance.GetPlayer();
		// Values follow the parameter order documented on MiGameSdk.pay: point goes in as the
		// balance and uid as the role id. The int cast truncates a fractional amount, so 6.9
		// becomes 6.
		baseIGameSdk.pay(info.orderId,(int)info.amount,ServiceProviderManager.GetServerId(),player.wealth.gold.ToString(),player.vip.vipId.ToString(),player.wealth.point.ToString(),player.guildName,player.nickname,player.uid.ToString(),player.serviceId.ToString());
	}	
}
