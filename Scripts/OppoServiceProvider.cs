/*
 * Registers the callback component on the main camera, starts the SDK with key, secret, debug flag
 * and orientation, and sends pay requests built from the charge info and OppoConfig.
 */
using UnityEngine;

public class OppoServiceProvider : BaseIServiceProvider {
	public OppoConfig oppoConfig=OppoConfig.configInit();

	public OppoServiceProvider(){
		platformCommonInfo = OppoConfig.configInit ();
		baseIGameSdk = new OppoGameSdk ();
	}
    
    public override void Init(IServiceProviderCallback callback){
        

		GameObject mainCamera = GameObject.Find("Main Camera");  
		if (mainCamera != null && mainCamera.GetComponent<OppoCallbackMessage>() == null) {
			OppoCallbackMessage oppoCallbackMessage  = mainCamera.AddComponent<OppoCallbackMessage>();
			oppoCallbackMessage.callback=callback;
	    }
		
		base.baseIGameSdk.initSDK(oppoConfig.appKey,oppoConfig.appSecret,oppoConfig.debugMode,oppoConfig.oritationPort );
					          
	}

	public override void Charge (ChargeInfo info)
	{
		// The int cast applies to amount before each multiplication, so 6.5 becomes 6, and then
		// 600 and 60 with the default rates.
		baseIGameSdk.pay(info.orderId,ServiceProviderManager.GetServerId().ToString(),(int)info.amount*oppoConfig.virtualMoneyAmount,
		                 oppoConfig.customInformation,(int)info.amount*oppoConfig.virtualProductAmount,oppoConfig.virtualMoneyName,oppoConfig.payCallbackUrl);
	}	
}
