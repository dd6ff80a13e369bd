/*
 * Sets up the Yyw channel: its config as platform info, a YywGameSdk for calls, and a callback
 * receiver on the main camera before init.
 */
using UnityEngine;

public class YywServiceProvider : BaseIServiceProvider {
    public YywConfig yywConfig = YywConfig.configInit();

    public YywServiceProvider() : base() {
        platformCommonInfo = YywConfig.configInit();
        baseIGameSdk = new YywGameSdk();
    }

    /**
     * SDK请求初始化
     */
    public override void Init(IServiceProviderCallback callback) {        
        GameObject sdkMessageNode = GameObject.Find("Main Camera");
        if (null != sdkMessageNode) {
            // Adds the receiver only once; if one is already present, it keeps its existing
            // callback and the new one is not assigned.
            if(null == sdkMessageNode.GetComponent<YywCallbackMessage>()){
                YywCallbackMessage yywCallbackMessage = sdkMessageNode.AddComponent<YywCallbackMessage>();
                yywCallbackMessage.callback = callback;
            }
        }
        baseIGameSdk.initSDK();
    }

    /// <summary>
    /// 充值
    /// </summary>
    /// <param name="info">充值基本信息</param>
    public override void Charge(ChargeInfo info)  {
        // The amount is cast to int, so 6.9 is sent as 6.
        baseIGameSdk.pay(info.orderId, (int)info.amount, ServiceProviderManager.GetServerId().ToString());
    }

}
