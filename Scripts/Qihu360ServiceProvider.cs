/*
 * Connects the platform to the game. Init attaches the callback component to the Main Camera and
 * inits the SDK with the landscape flag. GetComeFrom reports the source tag, and Charge builds the
 * payment argument list.
 */
using UnityEngine;

public class Qihu360ServiceProvider : BaseIServiceProvider
{
		public Qihu360Config qihu360Config = Qihu360Config.configInit();
		
		public Qihu360ServiceProvider()
		{
			platformCommonInfo = Qihu360Config.configInit();
			baseIGameSdk = new Qihu360GameSdk();
		}
		public override string GetComeFrom ()
		{
				return qihu360Config.comefrom_qh;
		}
		
		public override void Init(IServiceProviderCallback callback)
		{
			GameObject mainCamera = GameObject.Find("Main Camera");
			if (mainCamera != null && mainCamera.GetComponent<Qihu360CallbackMessage>()==null)
			{
				Qihu360CallbackMessage cs = mainCamera.AddComponent<Qihu360CallbackMessage>();
				cs.callback = callback;
			}
			baseIGameSdk.initSDK(new object[]{qihu360Config.isLandScape});
		}
		
		public override void Charge(ChargeInfo info)
		{
			string sandboxMsg = string.Empty;
			// int.Parse throws FormatException if commodityId is not an integer string. The amount
			// cast drops any fraction, e.g. 6.5 becomes 6.
			baseIGameSdk.pay(new object[]{info.orderId,(int)info.amount,int.Parse(info.commodityId),ServiceProviderManager.GetServerId(),qihu360Config.appGameName,ServiceProviderManager.GetRoleId(),ServiceProviderManager.GetRoleName(),sandboxMsg});
		}
}
