/*
 * Registers the callback component, starts the SDK with the debug flag, both app id and key pairs
 * and the offer id, and charges using payment values stored by the last successful login.
 */
using UnityEngine;

public class OpenqqServiceProvider : BaseIServiceProvider {
	public OpenqqConfig openqqConfig=OpenqqConfig.configInit();
	
	public OpenqqServiceProvider(){
		platformCommonInfo = OpenqqConfig.configInit ();
		baseIGameSdk = new OpenqqGameSdk ();
	}
	
	public override void Init(IServiceProviderCallback callback){
		GameObject mainCamera = GameObject.Find("Main Camera");  
		if (mainCamera != null && mainCamera.GetComponent<OpenqqCallbackMessage>() == null) {
			OpenqqCallbackMessage openqqCallbackMessage  = mainCamera.AddComponent<OpenqqCallbackMessage>();
			openqqCallbackMessage.callback=callback;  
		} 
		base.baseIGameSdk.initSDK(openqqConfig.isDebugModel,openqqConfig.QQ_appid,openqqConfig.QQ_appkey,
		                          openqqConfig.WX_appid,openqqConfig.WX_appkey,openqqConfig.OFFER_ID);
	}
	
	public override void Charge (ChargeInfo info)
	{
		// Before any login, these fields are still empty strings and are sent as such. An amount
		// of 6 is sent as "60" after the multiplication by ten.
		baseIGameSdk.pay(openqqConfig.open_id,openqqConfig.pay_token,openqqConfig.sessionId,openqqConfig.sessionType,
		                 ServiceProviderManager.GetServerId()+"",openqqConfig.pf,openqqConfig.pfKey,(info.amount*10)+"");
	}
}
