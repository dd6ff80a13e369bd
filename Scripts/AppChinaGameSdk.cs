/// <summary>
/// Overrides BaseIGameSdk so that init, login, pay and account management call this SDK's own API
/// names through callSdkApi. Login and the account center read orientation from the shared
/// AppChinaConfig, and logout does nothing.
/// </summary>
public class AppChinaGameSdk : BaseIGameSdk
{
	public AppChinaGameSdk()
	{
		this.SDK_JAVA_CLASS = "com.obrevel.unity3d.appchina.AppChinaSdk";
	}
	public override void initSDK(params object[] args)
	{
		this.callSdkApi("AppChinaInit", args);
	}
	public override void login()
	{
		this.callSdkApi("AppChinaLogin", new object[]
		{
			AppChinaConfig.configInit().orientation
		});
	}
	public override void logout()
	{
	}
	public override void pay(params object[] args)
	{
		this.callSdkApi("AppChinaPay", args);
	}
	public override void accountManager()
	{
		this.callSdkApi("openYYHAccountCenter", new object[]
		{
			AppChinaConfig.configInit().orientation,
			true
		});
	}
}
