/*
 * Init attaches the callback component to the Main Camera and inits the SDK with the packet id and
 * login key. Charge passes the server id, order id and integer amount. GetMetaData joins two meta
 * values.
 */
using UnityEngine;

public class ShoumengServiceProvider : BaseIServiceProvider
{
		public ShoumengConfig shoumengConfig = ShoumengConfig.configInit();
		
		public ShoumengServiceProvider ()
		{
			platformCommonInfo = ShoumengConfig.configInit();
			baseIGameSdk = new ShoumengGameSdk();
		}

		public override string GetMetaData ()
		{
				// metaData is set in the constructor, so the join runs unless metaData is later
				// emptied. Example: values G and P give G_P.
				if (shoumengConfig.metaData != string.Empty) {
					return ObrevelSdk.getMetaData(shoumengConfig.metaData)+"_"+ObrevelSdk.getMetaData(shoumengConfig.metaDataSecond);
				}
				
				return string.Empty;
		}
		
		public override void Init (IServiceProviderCallback callback)
		{
		GameObject mainCamera = GameObject.Find("Main Camera");
			if (mainCamera != null && mainCamera.GetComponent<ShoumengCallbackMessage>()==null)
			{
				ShoumengCallbackMessage cs = mainCamera.AddComponent<ShoumengCallbackMessage>();
		cs.callback = callback;
			}
			baseIGameSdk.initSDK(new object[]{shoumengConfig.packetId,shoumengConfig.loginKey});
		}
		public override void Charge (ChargeInfo info)
		{
			baseIGameSdk.pay(new object[]{ServiceProviderManager.GetServerId(),info.orderId,(int)(info.amount)});
		}
}
