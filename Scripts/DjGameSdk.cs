/*
 * Maps each BaseIGameSdk operation to a fixed API name, which is passed with any arguments to the
 * inherited callSdkApi against the Java class named in the constructor.
 */
using UnityEngine;

public class DjGameSdk : BaseIGameSdk
{
	public DjGameSdk()
	{
		this.SDK_JAVA_CLASS = "com.obrevel.unity3d.downjoy.DownjoySdk";
	}
	
	public override void initSDK(params object[] args)
    {
		this.callSdkApi("downjoyInit",args);
    }
	
	public override void login()
    {
		this.callSdkApi("downjoyLogin");
    }
	
	public override void logout()
    {
		this.callSdkApi("downjoyLogout");
    }
	
    public override void pay(params object[] args )
    {
		this.callSdkApi("downjoyPay",args);
    }
	
	/// <summary>
	/// showWidget and hideWidget are routed to the SDK's resume and pause calls rather than to
	/// calls named after widgets.
	/// </summary>
	public override void showWidget()
    { 
		this.callSdkApi("downjoyOnResume");
    }

	public override void hideWidget()
    {
		this.callSdkApi("downjoyOnPause");
    }
	
	public override void accountManager()
    {
		this.callSdkApi("downjoyAccountCenter");
    }
	
	public override void exit() 
	{
		this.callSdkApi ("downjoyExit");
	}
}
