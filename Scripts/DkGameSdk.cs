/*
 * Sets the Java class name for the inherited callSdkApi and maps init, login, logout, pay, account
 * manager and exit to fixed API names; showWidget and hideWidget are not overridden here.
 */
using UnityEngine;

public class DkGameSdk : BaseIGameSdk
{

    public DkGameSdk()
	{
		this.SDK_JAVA_CLASS = "com.obrevel.unity3d.baiduDK.DkSdk";
	}

    public override void initSDK(params object[] args)
    {
		this.callSdkApi("dkInit",args);
    }

    public override void login()
    {
		this.callSdkApi("dkLogin");
    }

    public override void logout()
    {
		this.callSdkApi("dkLogout");
    }

    public override void pay(params object[] args)
    {
		this.callSdkApi("dkPay",args);
    }
	
	public override void accountManager()
    {
		this.callSdkApi("dkAccountManager");
    }
	
	public override void exit() 
	{
		this.callSdkApi ("dkExit");
	}


}
