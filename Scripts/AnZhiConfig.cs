/// <summary>
/// Holds the settings that the AnZhi classes share, as one lazily created instance from configInit.
/// The constructor sets the inherited PlatformCommonInfo flags.
/// </summary>
public class AnZhiConfig : PlatformCommonInfo
{
	public static AnZhiConfig anZhiConfig;
	public string anZhiAppKey = "YOUR_ANZHI_APP_KEY";
	public string anZhiAppSecret = "YOUR_ANZHI_APP_SECRET";
	public string appGameName = GameInfo.GameName;
	public int virtualMoneyAmount = 10;
	public string virtualMoneyName = I18nMessagesManager.gettext("元宝");
	public AnZhiConfig()
	{
		this.comefrom = "anzhi";
		this.logoutOnServerReturnList = true;
		this.loginBtnRemains = true;
		this.accountManagement = true;
		this.suspendedWizard = true;
	}
	/// <summary>
	/// Every caller gets the same instance, so a change to a field is seen by all of them.
	/// </summary>
	public static AnZhiConfig configInit()
	{
		if (AnZhiConfig.anZhiConfig == null)
		{
			AnZhiConfig.anZhiConfig = new AnZhiConfig();
		}
		return AnZhiConfig.anZhiConfig;
	}
}
