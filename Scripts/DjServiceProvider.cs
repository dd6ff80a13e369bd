/*
 * Init attaches a DjCallbackMessage carrying the callback to Main Camera and starts DjGameSdk with
 * the shared DjConfig values. Charge forwards only the amount, cast to int, and the server id as
 * text.
 */
using UnityEngine;


public class DjServiceProvider : BaseIServiceProvider
{

    public DjConfig djConfig = DjConfig.configInit();

    public DjServiceProvider()
    {
	    this.platformCommonInfo = DjConfig.configInit();
        this.baseIGameSdk = new DjGameSdk();
    }

    public override void Init(IServiceProviderCallback callback)
    {
        // Create callback message
        GameObject callbackGameObj = GameObject.Find("Main Camera");
        // A missing Main Camera or an existing DjCallbackMessage skips the assignment and leaves
        // any earlier callback in place, yet initSDK still runs.
        if (callbackGameObj != null && callbackGameObj.GetComponent<DjCallbackMessage>() == null)
        {
            DjCallbackMessage callbackMessage = callbackGameObj.AddComponent<DjCallbackMessage>();
            callbackMessage.callback = callback;
        }
  
		// The values travel as an ordered object array, so reordering them changes what each
		// position carries.
		this.baseIGameSdk.initSDK(djConfig.merchantId,djConfig.serverSeqNum,djConfig.appId,djConfig.appKey);
    }


    public override void Charge(ChargeInfo info)
    {
		this.baseIGameSdk.pay((int)info.amount,ServiceProviderManager.GetServerId().ToString());
    }
}
