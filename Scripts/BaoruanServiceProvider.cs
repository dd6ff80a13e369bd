/*
 * Connects the game to the SDK reached through BaoruanGameSdk. Init hangs a BaoruanCallbackMessage
 * holding the caller's callback on the Main Camera object, then calls initSDK with no arguments.
 * Charge turns a ChargeInfo into one positional pay call.
 */
using UnityEngine;



public class BaoruanServiceProvider : BaseIServiceProvider
{
    public BaoruanConfig baoruanConfig = BaoruanConfig.configInit();

    public BaoruanServiceProvider()
    {
        this.platformCommonInfo = BaoruanConfig.configInit();
        this.baseIGameSdk = new BaoruanGameSdk();
    }

    public override void Init(IServiceProviderCallback callback)
    {
        GameObject callbackGameObj = GameObject.Find("Main Camera");
        // If Main Camera is missing, or already has a BaoruanCallbackMessage, no callback is
        // assigned and any earlier one stays in place, yet initSDK still runs.
        if (callbackGameObj != null && callbackGameObj.GetComponent<BaoruanCallbackMessage>() == null)
        {
            BaoruanCallbackMessage callbackMessage = callbackGameObj.AddComponent<BaoruanCallbackMessage>();
            callbackMessage.callback = callback;
        }

		this.baseIGameSdk.initSDK();
    }


    public override void Charge(ChargeInfo info)
    {
        string gameId = baoruanConfig.cid;
		// The arguments go in this order: order id, cid as the game id, amount cast to int, server
		// id as text, then payUrl with /paymentbaoruan/notify appended.
		this.baseIGameSdk.pay(info.orderId,gameId,(int)info.amount,ServiceProviderManager.GetServerId().ToString(),ServerManager.Instance.GetServerInfo().payUrl + "/paymentbaoruan/notify");
    }
}
