/*
 * Links the generic service-provider interface to AnZhiGameSdk. Init adds the callback receiver
 * and starts the SDK, and Charge passes an order to the SDK's pay call.
 */
using UnityEngine;
public class AnZhiServiceProvider : BaseIServiceProvider
{
	public AnZhiConfig anZhiConfig = AnZhiConfig.configInit();
	public AnZhiServiceProvider()
	{
		this.platformCommonInfo = AnZhiConfig.configInit();
		this.baseIGameSdk = new AnZhiGameSdk();
	}
	public override void Init(IServiceProviderCallback callback)
	{
		GameObject x = GameObject.Find("Main Camera");
		// No component is added when Main Camera is missing or already has one, so a second Init
		// keeps the first callback.
		if (x != null && x.GetComponent<AnZhiCallbackMessage>() == null)
		{
			AnZhiCallbackMessage anZhiCallbackMessage = x.AddComponent<AnZhiCallbackMessage>();
			anZhiCallbackMessage.callback = callback;
		}
		this.baseIGameSdk.initSDK(new object[]
		{
			this.anZhiConfig.appGameName,
			this.anZhiConfig.anZhiAppKey,
			this.anZhiConfig.anZhiAppSecret,
			base.GetComeFrom()
		});
	}
	public override void Charge(ChargeInfo info)
	{
		// The last argument is a label. For example, amount 6 times virtualMoneyAmount 10 gives
		// 60, which is then joined directly to virtualMoneyName.
		this.baseIGameSdk.pay(new object[]
		{
			info.orderId,
			info.amount,
			ServiceProviderManager.GetServerId().ToString(),
			info.amount * this.anZhiConfig.virtualMoneyAmount + this.anZhiConfig.virtualMoneyName
		});
	}
}
