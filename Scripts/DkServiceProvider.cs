/*
 * Init attaches a DkCallbackMessage with the callback to Main Camera, unless one is there already
 * or the camera is missing, then starts DkGameSdk. Charge sends a pay request.
 */
using UnityEngine;



public class DkServiceProvider : BaseIServiceProvider
{
    public DkConfig dkConfig = DkConfig.configInit();

    public DkServiceProvider()
    {
        this.platformCommonInfo = DkConfig.configInit();
        this.baseIGameSdk = new DkGameSdk();
    }
    
	public override void Init(IServiceProviderCallback callback)
	{
		// Create callback message
        GameObject callbackGameObj = GameObject.Find("Main Camera");
        if (callbackGameObj != null && callbackGameObj.GetComponent<DkCallbackMessage>() == null)
        {
            DkCallbackMessage callbackMessage = callbackGameObj.AddComponent<DkCallbackMessage>();
            callbackMessage.callback = callback;
        }
  
		// Six positional values from the shared DkConfig; their order is what dkInit receives.
		this.baseIGameSdk.initSDK(dkConfig.debugMode, dkConfig.appId, dkConfig.appKey,dkConfig.appSecret,dkConfig.gameTypeDK,dkConfig.orientation);
	}
	
    public override void Charge(ChargeInfo info)
    {
		// Order id goes first, then the amount cast to int and the server id as text.
		this.baseIGameSdk.pay(info.orderId,(int)info.amount,ServiceProviderManager.GetServerId().ToString());
    }
}
