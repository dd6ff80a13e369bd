/*
 * Links the generic provider interface to AppChinaGameSdk. Init adds AppChinaCallbackMessage to
 * Main Camera and then starts the SDK, and Charge builds the pay request.
 */
using UnityEngine;
public class AppChinaServiceProvider : BaseIServiceProvider
{
	private AppChinaConfig appChinaConfig = AppChinaConfig.configInit();
	public AppChinaServiceProvider()
	{
		this.platformCommonInfo = AppChinaConfig.configInit();
		this.baseIGameSdk = new AppChinaGameSdk();
	}
	public override void Init(IServiceProviderCallback callback)
	{
		GameObject x = GameObject.Find("Main Camera");
		// The component is added only once, so a later Init keeps the earlier callback.
		if (x != null && x.GetComponent<AppChinaCallbackMessage>() == null)
		{
			AppChinaCallbackMessage appChinaCallbackMessage = x.AddComponent<AppChinaCallbackMessage>();
			appChinaCallbackMessage.callback = callback;
		}
		this.baseIGameSdk.initSDK(new object[]
		{
			this.appChinaConfig.orientation,
			this.appChinaConfig.pay_appid
		});
	}
	public override void Charge(ChargeInfo info)
	{
		// commodityId must parse as an int, or int.Parse throws FormatException. The cast
		// truncates amount toward zero. The last argument is the server's payUrl with
		// /paymentappchina/notify added.
		this.baseIGameSdk.pay(new object[]
		{
			this.appChinaConfig.pay_appkey,
			this.appChinaConfig.pay_appid,
			info.orderId,
			int.Parse(info.commodityId),
			(int)info.amount,
			ServiceProviderManager.GetServerId(),
			ServerManager.Instance.GetServerInfo().payUrl + "/paymentappchina/notify"
		});
	}
}
