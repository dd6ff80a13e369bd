/*
 * Sets up the Zhidian channel: the shared config as platform info, a ZhidianGameSdk for calls, and
 * a callback receiver on the main camera before init.
 */
using UnityEngine;

public class ZhidianServiceProvider : BaseIServiceProvider {
    public ZhidianConfig zhidianConfig = ZhidianConfig.configInit();

    public ZhidianServiceProvider() : base() {
        // configInit returns the same instance as the zhidianConfig field, so both refer to one
        // object.
        platformCommonInfo = ZhidianConfig.configInit();
        baseIGameSdk = new ZhidianGameSdk();
    }

    /**
     * SDK请求初始化
     */
    public override void Init(IServiceProviderCallback callback) {
        GameObject sdkMessageNode = GameObject.Find("Main Camera");
        if (null != sdkMessageNode) 
        {
            if(null == sdkMessageNode.GetComponent<ZhidianCallbackMessage>())
            {
                ZhidianCallbackMessage zhidianCallbackMessage = sdkMessageNode.AddComponent<ZhidianCallbackMessage>();
                zhidianCallbackMessage.callback = callback;
            }
        }
        // Init arguments go in this order: origin, appId, areaId, merchantId, cpAreaId; channelId
        // is not sent.
        baseIGameSdk.initSDK(ServiceProviderManager.GetOrigin(), zhidianConfig.appId, zhidianConfig.areaId,
                              zhidianConfig.merchantId, zhidianConfig.cpAreaId);
    }

    /// <summary>
    /// 充值
    /// </summary>
    /// <param name="info">充值基本信息</param>
    public override void Charge(ChargeInfo info)  {
        // The order id is prefixed with the server id and an underscore, so server 12 and order A1
        // give 12_A1.
        baseIGameSdk.pay(
            (double)info.amount,
            ServiceProviderManager.GetServerId().ToString() + "_" + info.orderId
            );
    }

}
