/*
 * Defines the JB2324 login SDK and its service provider. Init attaches JB2324CallbackMessage to
 * Main Camera once and starts the SDK with gameId and cpId from the shared JB2324Config. Charge
 * forwards the amount with a server and order tag.
 */
using UnityEngine;

public class JB2324GameSdk : BaseIGameSdk
{
	public JB2324GameSdk(){
		SDK_JAVA_CLASS = "com.obrevel.unity3d.jb2324.JB2324Sdk";
	}

	public override	void	logout()
	{

	}

	public override	void	exit()
	{
		callSdkApi("exit");
	}
}

public class JB2324ServiceProvider : BaseIServiceProvider {
	public JB2324Config jB2324Config = JB2324Config.configInit();
	public JB2324ServiceProvider () { 
		platformCommonInfo	=	JB2324Config.configInit ();
		baseIGameSdk	= new JB2324GameSdk();
	}

	public override void Init( IServiceProviderCallback callback )
	{
		GameObject maincameraGameObject = GameObject.Find("Main Camera");
		if ((maincameraGameObject != null) && (maincameraGameObject.GetComponent<JB2324CallbackMessage>() == null))
		{
			JB2324CallbackMessage callbackMessage = maincameraGameObject.AddComponent<JB2324CallbackMessage>();		
			callbackMessage.callback = callback;
		}
		baseIGameSdk.initSDK (jB2324Config.gameId,jB2324Config.cpId);
	}
	
	public override void Charge( ChargeInfo info )
	{	
		// The cast drops any fractional part, so 6.5 is sent as 6. For server 3 and order 100, the
		// tag is 3_100.
		baseIGameSdk.pay((int)info.amount,ServiceProviderManager.GetServerId().ToString() + "_" + info.orderId);
	}
}
