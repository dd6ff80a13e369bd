/// <summary>
/// Holds the settings that the AppChina classes share, as one lazily created instance. ticket keeps
/// the last login ticket written by AppChinaCallbackMessage, and orientation is passed to the SDK's
/// init, login and account-center calls.
/// </summary>
public class AppChinaConfig : PlatformCommonInfo
{
	public static AppChinaConfig appChinaConfig;
	public string ticket;
	public int orientation;
	public string pay_appkey = "YOUR_APPCHINA_PAY_APP_KEY";
	public string pay_appid = "YOUR_APPCHINA_PAY_APP_ID";
	public AppChinaConfig()
	{
		this.comefrom = "appchina";
		this.accountManagement = true;
	}
	public static AppChinaConfig configInit()
	{
		if (AppChinaConfig.appChinaConfig == null)
		{
			AppChinaConfig.appChinaConfig = new AppChinaConfig();
		}
		return AppChinaConfig.appChinaConfig;
	}
}
