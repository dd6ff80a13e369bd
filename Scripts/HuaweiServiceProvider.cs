/*
 * HuaweiGameSdk names the Java class and forwards exit. On Init, HuaweiServiceProvider attaches
 * HuaweiCallbackMessage to Main Camera once and starts the SDK with the HuaweiConfig keys. Charge
 * turns a ChargeInfo into a pay call: the price is formatted with two decimals, and the tag is
 * server id, order id and uid joined by underscores.
 */
using UnityEngine;
using MiniJSON;

//华为sdk
public class HuaweiGameSdk : BaseIGameSdk
{
	public HuaweiGameSdk(){
		SDK_JAVA_CLASS = "com.obrevel.unity3d.huawei.HuaweiSdk";
	}
	public override	void	exit()
	{
		callSdkApi("exit");
	}
}


public class HuaweiServiceProvider : BaseIServiceProvider {
	public HuaweiConfig huaweiConfig = HuaweiConfig.configInit ();

	public HuaweiServiceProvider()
	{
		platformCommonInfo	=	HuaweiConfig.configInit ();
		baseIGameSdk	= new HuaweiGameSdk();
	}

	//华为sdk初始化
	public override void Init( IServiceProviderCallback callback )
	{
		GameObject maincameraGameObject = GameObject.Find("Main Camera");
		// The callback is attached only when Main Camera exists and has no HuaweiCallbackMessage
		// yet, so a second Init keeps the first callback; the SDK is started either way.
		if ((maincameraGameObject != null) && (maincameraGameObject.GetComponent<HuaweiCallbackMessage>() == null))
		{
			HuaweiCallbackMessage callbackMessage = maincameraGameObject.AddComponent<HuaweiCallbackMessage>();
			callbackMessage.callback = callback;
		}
		baseIGameSdk.initSDK (huaweiConfig.payId, huaweiConfig.appId, huaweiConfig.privateKey, huaweiConfig.publicKey );
	}

	//华为充值接口
	public override void Charge( ChargeInfo info )
	{
		//华为平台有个bug支付平台推送出来的参数中amount乘以了10
		baseIGameSdk.pay (
			info.amount.ToString ("F2"),
			string.Format ("{0}{1}", info.amount * 10,huaweiConfig.virtualMoneyName),
			ServiceProviderManager.GetRoleName(),
			info.orderId,
			ServiceProviderManager.GetServerId() + "_" + info.orderId + "_" + ServerManager.Instance.GetUid()
		);
	}
}
