/*
 * Init attaches the callback component to the Main Camera and inits the SDK with the game id and
 * channel. Charge turns a ChargeInfo into three pay arguments.
 */
using UnityEngine;

public class SamsungServiceProvider : BaseIServiceProvider
{
		public SamsungConfig samsungConfig = SamsungConfig.configInit();
		
		public SamsungServiceProvider()
		{
			this.platformCommonInfo = SamsungConfig.configInit();
			
			baseIGameSdk = new SamsungGameSdk();
		}
		
		public override void Init(IServiceProviderCallback callback)
		{
			GameObject mainCamera = GameObject.Find("Main Camera");
			if (mainCamera != null && mainCamera.GetComponent<SamsungCallbackMessage>()==null)
			{
				SamsungCallbackMessage cs = mainCamera.AddComponent<SamsungCallbackMessage>();
				cs.callback = callback;
			}
			this.baseIGameSdk.initSDK(new object[]{this.samsungConfig.gameId,this.samsungConfig.channel});
		}
		
		public override void Charge(ChargeInfo info)
		{
			// Example: amount 6, rate 10, server 3 and order A1 give 6, then 60 followed by the
			// currency name, then 3_A1. The leading empty string makes the last argument a string
			// concatenation.
			baseIGameSdk.pay(new object[]{info.amount.ToString(),(info.amount*samsungConfig.virtualMoneyAmount)+samsungConfig.virtualMoneyName,""+ServiceProviderManager.GetServerId()+"_"+info.orderId});
		}
}
