/*
 * Wires the platform into the game. Init attaches the JSON callback component to the Main Camera
 * and starts the SDK with the merchant and app keys. Charge forwards an order to the SDK's pay.
 */
using UnityEngine;

public class PipawServiceProvider : BaseIServiceProvider
{
		public PipawConfig pipawConfig = PipawConfig.configInit();
		
		public PipawServiceProvider()
		{
			platformCommonInfo = PipawConfig.configInit();
			baseIGameSdk = new PipawGameSdk();
		}
		
		public override void Init(IServiceProviderCallback callback)
		{
			GameObject mainCamera = GameObject.Find("Main Camera");
			// Adds the component only once. On a repeated Init, the existing component keeps its
			// earlier callback.
			if (mainCamera != null && mainCamera.GetComponent<PipawCallbackMessage>()==null)
			{
				PipawCallbackMessage cs = mainCamera.AddComponent<PipawCallbackMessage>();
				cs.callback = callback;
			}
		
			baseIGameSdk.initSDK(new object[]{pipawConfig.merchantId,pipawConfig.merchantAppId,pipawConfig.appId,pipawConfig.privateKey});
		}
		
		public override void Charge(ChargeInfo info)
		{
			baseIGameSdk.pay(new object[]{info.orderId,(int)info.amount,ServiceProviderManager.GetServerId().ToString(),ServerManager.Instance.GetUid()});
		}
}
