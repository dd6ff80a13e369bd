/*
 * Registers the callback component, starts the SDK with debug mode, orientation, app id and key,
 * and exposes the SDK's separate ndExit call.
 */
using UnityEngine;

public class NDServiceProvider : BaseIServiceProvider {
	public NDConfig nDConfig=NDConfig.configInit();

	public NDServiceProvider(){
		platformCommonInfo = NDConfig.configInit ();
		baseIGameSdk = new NDGameSdk ();
	}

	public override void Init(IServiceProviderCallback callback){
		GameObject mainCamera = GameObject.Find("Main Camera");  
		if (mainCamera != null && mainCamera.GetComponent<NDCallbackMessage>() == null) {
			NDCallbackMessage nDCallbackMessage  = mainCamera.AddComponent<NDCallbackMessage>();
			nDCallbackMessage.callback=callback;  
	    } 
		base.baseIGameSdk.initSDK(nDConfig.debugMode,nDConfig.orientation,nDConfig.appId,nDConfig.appKey );
					          
	}

	public override void Charge (ChargeInfo info)
	{
		// The server id goes out as a string and the amount as an int, which truncates any
		// fraction.
		baseIGameSdk.pay(info.orderId,(int)info.amount,ServiceProviderManager.GetServerId().ToString());
	}	
	
	/// <summary>
	/// The cast holds because the constructor stores an NDGameSdk. If baseIGameSdk held another
	/// type, it would throw InvalidCastException.
	/// </summary>
	public  void ndExit(){
		((NDGameSdk)base.baseIGameSdk).ndExit();
	}	
}
