/*
 * Connects the game to an SDK wrapper: the constructor stores the shared MM10086Config instance
 * and creates MM10086GameSdk, Init attaches the callback component before starting the SDK, and
 * Charge sends the commodity id with the server id.
 */
using UnityEngine;

public class MM10086ServiceProvider : BaseIServiceProvider {
	public MM10086Config mM10086Config=MM10086Config.configInit ();
	
	public MM10086ServiceProvider(){
		platformCommonInfo = MM10086Config.configInit ();
		baseIGameSdk = new MM10086GameSdk ();
	}
	
	public override void Init(IServiceProviderCallback callback){
		GameObject mainCamera = GameObject.Find("Main Camera");  
		// If the component is already attached, its callback is left unchanged. If no active "Main
		// Camera" object exists, initSDK still runs but no callback component is attached.
		if (mainCamera != null && mainCamera.GetComponent<MM10086CallbackMessage>() == null) {
			MM10086CallbackMessage mm10086CallbackMessage  = mainCamera.AddComponent<MM10086CallbackMessage>();
			mm10086CallbackMessage.callback=callback;  
	    } 
		base.baseIGameSdk.initSDK(mM10086Config.debugMode,mM10086Config.orientation,mM10086Config.cpid,
		                          mM10086Config.gameid,mM10086Config.gamename,mM10086Config.mmAppId,mM10086Config.mmAppKey);		          
	}
	
	public override void Charge (ChargeInfo info)
	{
		base.baseIGameSdk.pay(info.commodityId,ServiceProviderManager.GetServerId());
	}	
}
