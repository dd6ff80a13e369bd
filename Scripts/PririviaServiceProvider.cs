/*
 * Init attaches a PririviaCallbackMessage with the callback to Main Camera and starts ObreVelSdk
 * with the shared PririviaConfig values. Charge sends the amount plus role and server details.
 */
using UnityEngine;


public class PririviaServiceProvider : BaseIServiceProvider
{
    public PririviaConfig pririviaConfig = PririviaConfig.configInit();

    public PririviaServiceProvider()
    {
        this.platformCommonInfo = PririviaConfig.configInit();
        this.baseIGameSdk = new ObreVelSdk();
    }

    public override void Init(IServiceProviderCallback callback)
    {
        // Create callback message
        GameObject callbackGameObj = GameObject.Find("Main Camera");
        if (callbackGameObj != null && callbackGameObj.GetComponent<PririviaCallbackMessage>() == null)
        {
            PririviaCallbackMessage callbackMessage = callbackGameObj.AddComponent<PririviaCallbackMessage>();
            callbackMessage.callback = callback;
        }
  
		// The last value is true only when GetOrigin returns exactly "10000".
		this.baseIGameSdk.initSDK(pririviaConfig.debugMode, pririviaConfig.orientation, pririviaConfig.cpid,pririviaConfig.gameid,pririviaConfig.appGameName,(ServiceProviderManager.GetOrigin()=="10000"));
    }


    public override void Charge(ChargeInfo info)
    {
		// These values reach ObreVelSdk.pay unconverted, and it calls ToString on each one before
		// calling the Java pay, so a null role or server name throws there.
		this.baseIGameSdk.pay((int)info.amount,ServiceProviderManager.GetRoleId(),
			  ServiceProviderManager.GetRoleName(),
			  ServiceProviderManager.GetRoleGrade(),
			  ServiceProviderManager.GetServerId(),
			  ServiceProviderManager.GetServerName());
    }
}
