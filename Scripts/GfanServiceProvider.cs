/*
 * Init attaches a GfanCallbackMessage with the callback to Main Camera and starts GfanGameSdk
 * without arguments. Charge converts the amount into currency units for the pay request.
 */
using UnityEngine;


public class GfanServiceProvider : BaseIServiceProvider
{
    public GfanConfig gfanConfig = GfanConfig.configInit();

    public GfanServiceProvider()
    {
        this.platformCommonInfo = GfanConfig.configInit();
        this.baseIGameSdk = new GfanGameSdk();
    }

    public override void Init(IServiceProviderCallback callback)
    {
        GameObject callbackGameObj = GameObject.Find("Main Camera");
        if (callbackGameObj != null && callbackGameObj.GetComponent<GfanCallbackMessage>() == null)
        {
            GfanCallbackMessage callbackMessage = callbackGameObj.AddComponent<GfanCallbackMessage>();
            callbackMessage.callback = callback;
        }
       
        this.baseIGameSdk.initSDK();
    }

    public override void Charge(ChargeInfo info)
    {
		// With amount 6 and virtualMoneyAmount 10, the count is 60 and the label is the product
		// followed by virtualMoneyName. The (int) cast binds to amount before the multiply. The
		// last value joins server id, order id and uid, for example 3_A1_u9.
		this.baseIGameSdk.pay(gfanConfig.appGameName,
              (info.amount*gfanConfig.virtualMoneyAmount)+gfanConfig.virtualMoneyName,
              (int)info.amount * gfanConfig.virtualMoneyAmount,
			  ServiceProviderManager.GetServerId()+"_"+info.orderId+"_"+ServerManager.Instance.GetUid());
    }
}
