/*
 * Init attaches the callback component to the Main Camera if it is not already there, then inits
 * the SDK with the packet id. Charge sends the server id, order id and amount, in that order.
 */
using UnityEngine;

public class Shoumeng360ServiceProvider : BaseIServiceProvider
{
		public Shoumeng360Config shoumeng360Config = Shoumeng360Config.configInit();
		
		public Shoumeng360ServiceProvider()
		{
			platformCommonInfo = Shoumeng360Config.configInit();
			baseIGameSdk = new Shoumeng360GameSdk();
		}
		
		public override void Init(IServiceProviderCallback callback)
		{
		GameObject mainCamera = GameObject.Find("Main Camera");
			if (mainCamera != null && mainCamera.GetComponent<Shoumeng360CallbackMessage>()==null)
			{
				Shoumeng360CallbackMessage cs = mainCamera.AddComponent<Shoumeng360CallbackMessage>();
			cs.callback = callback;
			}
			
			baseIGameSdk.initSDK(new object[]{shoumeng360Config.packetid});
		}
		public override void Charge (ChargeInfo info)
		{
			// The int cast drops any fractional amount.
			baseIGameSdk.pay(new object[]{ServiceProviderManager.GetServerId(),info.orderId,(int)(info.amount)});
		}
}
