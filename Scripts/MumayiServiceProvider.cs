/*
 * Registers the callback component, starts the SDK with key, game name and debug flag, and builds
 * pay requests from server, player and config data.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.dto;

public class MumayiServiceProvider : BaseIServiceProvider {
	public MumayiConfig mumayiConfig=MumayiConfig.configInit();

	public MumayiServiceProvider(){
		platformCommonInfo = MumayiConfig.configInit ();
		baseIGameSdk = new MumayiGameSdk ();
	}

	public override void Init(IServiceProviderCallback callback){
		GameObject mainCamera = GameObject.Find("Main Camera");  
		if (mainCamera != null && mainCamera.GetComponent<MumayiCallbackMessage>() == null) {
			MumayiCallbackMessage mumayiCallbackMessage  = mainCamera.AddComponent<MumayiCallbackMessage>();
			mumayiCallbackMessage.callback=callback;  
	    } 
		base.baseIGameSdk.initSDK(mumayiConfig.appKey,mumayiConfig.appGameName,mumayiConfig.debugMode );
					          
	}

	public override void Charge (ChargeInfo info)
	{
		XYPlayerDto player = PlayerModel.Instance.GetPlayer();
		// Example: amount 6 with virtualMoneyAmount 10 gives "60" followed by virtualMoneyName,
		// and server id 3 with order A1 gives the id "3_A1".
		baseIGameSdk.pay(ServiceProviderManager.GetServerName(),player.nickname,(info.amount*mumayiConfig.virtualMoneyAmount)+mumayiConfig.virtualMoneyName,info.amount.ToString(),ServiceProviderManager.GetServerId() + "_" + info.orderId);
    }

	public void clearAccount(){

	}	
}
